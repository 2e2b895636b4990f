/*
 * Checks uploaded files and images against named settings, builds the German texts for errors,
 * dialogs and upload hints, and rescales images. Limits such as MaxWidth, ScaleHeight,
 * MaxFileSize, AllowedFileTypes and MustBeSquare are read by name from a List<SettingDTO>, either
 * through SettingsHelper.GetSetting or by a direct LINQ lookup. Numeric values are parsed with
 * Convert at the point of use. Texts come from three read-only dictionaries keyed by identifier,
 * with fallback strings for unknown keys. Scaling picks a path by file extension: .svg files get
 * new width and height attributes, while other formats are decoded with ImageSharp, resized and
 * re-encoded; both paths use the same fit-inside size calculation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using MimeTypes;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.StaticFiles;
using DORLELIO.Shared.Core.Models;
using DORLELIO.Shared.Core.Enums.Shared;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Formats;
using SixLabors.ImageSharp.Processing;
using Svg;
using Image = SixLabors.ImageSharp.Image;

namespace DORLELIO.Shared.Core.Helpers
{
    /// <summary>
    /// The only shared state is the three read-only text dictionaries, so the methods do not depend
    /// on any call order.
    /// </summary>
    public static class FileHelpers
    {
        /// <summary>
        /// Prüft, ob die Bildabmessungen den angegebenen Einstellungen entsprechen (max./ min.)
        /// </summary>
        /// <param name="imageWidth">Breite des Bildes in Pixeln</param>
        /// <param name="imageHeigth">Höhe des Bildes in Pixeln</param>
        /// <param name="settings">Einstellungen aus AppSettings</param>
        /// <returns></returns>
        public static bool CheckImageDimensions(int imageWidth, int imageHeigth, List<SettingDTO> settings)
        {
            //MaxWidth
            string maxWidth = SettingsHelper.GetSetting("MaxWidth", settings);

            // A null setting fails the whole check instead of skipping that bound.
            if (maxWidth == null)
            {
                System.Console.WriteLine("ERROR: MaxWidth not set in appsettings.json");
                return false;
            }
            else
            {
                // Bounds are inclusive: with MaxWidth "800", a width of 800 passes and 801 fails.
                // Convert.ToInt32 throws a FormatException for a non-numeric setting.
                if (imageWidth > System.Convert.ToInt32(maxWidth)) return false;
            }

            //MinWidth
            string minWidth = SettingsHelper.GetSetting("MinWidth", settings);

            // The checks run as max width, min width, max height, min height, and the first
            // failure returns at once. Later settings are then never read, so a missing MinHeight
            // is not reported while a width check is already failing.
            if (minWidth == null)
            {
                System.Console.WriteLine("ERROR: MinWidth not set in appsettings.json");
                return false;
            }
            else
            {
                if (imageWidth < System.Convert.ToInt32(minWidth)) return false;
            }

            //MaxHeight
            string maxHeight = SettingsHelper.GetSetting("MaxHeight", settings);

            if (maxHeight == null)
            {
                System.Console.WriteLine("ERROR: MaxHeight not set in appsettings.json");
                return false;
            }
            else
            {
                if (imageHeigth > System.Convert.ToInt32(maxHeight)) return false;
            }

            //MinHeight
            string minHeight = SettingsHelper.GetSetting("MinHeight", settings);

            if (minHeight == null)
            {
                System.Console.WriteLine("ERROR: MinHeight not set in appsettings.json");
                return false;
            }
            else
            {
                if (imageHeigth < System.Convert.ToInt32(minHeight)) return false;
            }

            //Alle Checks bestanden
            return true;
        }

        /// <summary>
        /// Prüft, ob die Abmessungen des Bildes der idealen Größe für das Projekt entsprechen
        /// </summary>
        /// <param name="imageWidth">Breite des Bildes in Pixeln</param>
        /// <param name="imageHeight">Höhe des Bildes in Pixeln</param>
        /// <param name="settings">Einstellungen aus AppSettings</param>
        /// <returns></returns>
        public static bool CheckOptimalImageDimensions(int imageWidth, int imageHeight, List<SettingDTO> settings)
        {
            //Höhe
            string scaleHeight = SettingsHelper.GetSetting("ScaleHeight", settings);

            //Breite
            string scaleWidth = SettingsHelper.GetSetting("ScaleWidth", settings);


            // Both settings are read before either is tested, and a missing ScaleWidth is reported
            // ahead of a missing ScaleHeight.
            if (scaleWidth == null)
            {
                System.Console.WriteLine("ERROR: ScaleWidth not set in appsettings.json");
                return false;
            }

            if (scaleHeight == null)
            {
                System.Console.WriteLine("ERROR: ScaleHeight not set in appsettings.json");
                return false;
            }

            // The match must be exact. With ScaleWidth 1200 and ScaleHeight 630, an image of
            // 1200x630 passes, while 1199x630 fails and so does 2400x1260, even though it has the
            // same ratio.
            if (imageWidth != System.Convert.ToInt32(scaleWidth)) return false;
            else
            {
                if (imageHeight != System.Convert.ToInt32(scaleHeight)) return false;
            }

            return true;
        }

        /// <summary>
        /// Wandelt eine Anzahl Bytes in eine lesbare Grössenangabe um (z.B. 1.5MB)
        /// </summary>
        /// <param name="byteCount">Anzahl Bytes</param>
        /// <returns></returns>
        public static string BytesToString(long byteCount)
        {
            // A suffix's index equals the power of 1024 it stands for.
            string[] suffixes = { "B", "KB", "MB", "GB", "TB", "PB", "EB" };
            // Zero is handled first because Math.Log(0, 1024) is negative infinity, which cannot
            // be turned into an array index.
            if (byteCount == 0) return "0" + suffixes[0];

            // The logarithm is taken of the magnitude, and the sign is restored when the string is
            // built. Math.Abs throws an OverflowException for long.MinValue.
            long bytes = Math.Abs(byteCount);
            // place = floor(log base 1024 of bytes). For example, 1572864 bytes gives a log of
            // about 2.06, so place is 2 and the suffix is MB.
            int place = System.Convert.ToInt32(Math.Floor(Math.Log(bytes, 1024)));
            // 1572864 / 1024^2 = 1.5, rounded to one decimal. Values below 1024 stay at place 0,
            // so 500 becomes "500B".
            double number = Math.Round(bytes / Math.Pow(1024, place), 1);
            // ToString uses the current culture, so the result may use a comma as the decimal
            // separator, as in "1,5MB".
            return (Math.Sign(byteCount) * number).ToString() + suffixes[place];
        }

        /// <summary>
        /// The outer key is the error identifier. The inner key is "short" for a title-length text
        /// or "long" for a full sentence. InvalidMaxFileSize and FilesizeExceedMaximum hold
        /// identical texts.
        /// </summary>
        private static readonly Dictionary<string, Dictionary<string, string>> errorMsgs = new()
    {
        { "InvalidExtension", new Dictionary<string, string> { { "short", "Ungültiger Dateityp" }, { "long", "Nicht erlaubter Dateityp" } } },
        { "InvalidMinFileSize", new Dictionary<string, string> { { "short", "Datei zu klein" }, { "long", "Die Dateigröße unterschreitet das zulässige Minimum" } } },
        { "InvalidMaxFileSize", new Dictionary<string, string> { { "short", "Datei zu groß" }, { "long", "Die Dateigröße überschreitet das zulässige Maximum" } } },
        { "FilesizeExceedMaximum", new Dictionary<string, string> { { "short", "Datei zu groß" }, { "long", "Die Dateigröße überschreitet das zulässige Maximum" } } },
        { "FileHasNoSize", new Dictionary<string, string> { { "short", "Uploadfehler" }, { "long", "Fehler beim Upload." } } },
        { "SavingError", new Dictionary<string, string> { { "short", "Fehler beim Speichern" }, { "long", "Fehler beim Speichern der Datei." } } },
        { "ToMuchFilesInOneUpload", new Dictionary<string, string> { { "short", "Uploadfehler" }, { "long", "Fehler beim Upload." } } },
        { "InvalidImageDimensions", new Dictionary<string, string> { { "short", "Ungültige Bildgröße" }, { "long", "Die Bildgrösse ist außerhalb des zulässigen Bereiches" } } },
        { "NotSquareImage", new Dictionary<string, string> { { "short", "Bild nicht quadratisch" }, { "long", "Das Bild muss quadratisch sein" } } }
    };

        /// <summary>
        /// The inner key is the grammatical number, "singular" or "plural". Title and MissingImage
        /// have only a singular form, so asking them for plural returns the general fallback from
        /// GetErrorMessageText.
        /// </summary>
        private static readonly Dictionary<string, Dictionary<string, string>> errorTexts = new()
    {
        { "Title", new Dictionary<string, string>() { { "singular", "Fehler" } } },
        { "Image", new Dictionary<string, string>() { { "singular", "Das Hochladen der Bilddatei verursacht einen Fehler." }, { "plural", "Das Hochladen der Bilddateien verursacht einen Fehler." } } },
        { "Upload", new Dictionary<string, string>() { { "singular", "Beim Hochladen der Datei ist ein Fehler aufgetreten. Bitte beheben Sie diesen zuerst." }, { "plural", "Beim Hochladen der Dateien sind Fehler aufgetreten. Bitte beheben Sie diese zuerst." } } },
        { "MissingImage", new Dictionary<string, string>() { { "singular", "Es muss verpflichtend eine Grafik hochgeladen werden." }} }
    };

        /// <summary>
        /// Maps flat identifiers to texts for GetMessage. Besides dialog titles, messages and
        /// labels, it also holds two default icon paths.
        /// </summary>
        private static readonly Dictionary<string, string> msgs = new()
    {
        { "TitleScale", "Bilder skalieren" },
        { "MessageScale", "Folgende Bilder haben nicht die optimale Grösse. Sollen diese automatisch skaliert werden?" },
        { "TitleImageDelete", "Bild löschen?" },
        { "MessageImageDelete", "Möchten Sie dieses Bild wirklich löschen?" },
        { "TitleFileDelete", "Datei löschen?" },
        { "MessageFileDelete", "Möchten Sie diese Datei wirklich löschen?" },
        { "LabelImageName", "Bildname" },
        { "LabelFileName", "Dateiname" },
        { "DefaultFileIconPath", "/icons/document.svg" },
        { "DefaultImagePath", "/icons/icon_default-01.svg" }
    };

        /// <summary>
        /// Gibt das Message für den ErrorIdentifier zurück
        /// </summary>
        /// <param name="identifier">Identifier (SharedMessageTitleScale)</param>
        /// <returns></returns>
        public static string GetMessage(string identifier)
        {
            // Text nicht gefunden
            if (!msgs.ContainsKey(identifier))
                return $"[Text not found (in DORLELIO.Shared.core.Helpers: FileHelpers.GetMessage for identifier: {identifier})]";

            // An unknown identifier returns a bracketed diagnostic that names the identifier,
            // instead of throwing a KeyNotFoundException.
            return msgs[identifier];
        }

        /// <summary>
        /// Gibt das Message für den ErrorIdentifier zurück
        /// </summary>
        /// <param name="identifier">Identifier (SharedMessageTitleScale)</param>
        /// <returns></returns>
        public static string GetErrorMessage(string errorIdentifier, string messageIdentifier)
        {
            // Unknown Error
            if (!errorMsgs.ContainsKey(errorIdentifier)) return "Unknown error";

            // The two fallbacks differ: "Unknown error" means an unknown error identifier, and
            // "Unknown error (2)" means a known error with an unknown short/long selector.
            if (!errorMsgs[errorIdentifier].ContainsKey(messageIdentifier)) return "Unknown error (2)";

            return errorMsgs[errorIdentifier][messageIdentifier];
        }

        /// <summary>
        /// Gibt das Message für den ErrorIdentifier zurück. Ist der MessageIdentifier long, dann wird auch gleich die Information zu den Grössen erstellt
        /// </summary>
        /// <param name="identifier">Identifier (SharedMessageTitleScale)</param>
        /// <returns></returns>
        public static string GetErrorMessage(string errorIdentifier, string messageIdentifier, List<SettingDTO> settings)
        {
            // The base text is looked up first. A limit suffix is appended only for the "long"
            // form, and at most one suffix applies because each branch tests a different
            // identifier. For example, InvalidImageDimensions with limits 2000x1500 and 200x100
            // gives "Die Bildgrösse ist außerhalb des zulässigen Bereiches (Max./Min. Bildgröße:
            // 2000x1500px / 200x100px)<br />".
            string errorMessage = GetErrorMessage(errorIdentifier, messageIdentifier);

            // The comparison is case-sensitive, so "Long" gets the base text without a suffix.
            if (messageIdentifier.Equals("long"))
            {
                if (errorIdentifier.Equals("InvalidExtension"))
                    errorMessage += " (" + GenerateUploadInfoAllowedFiletypes(settings) + ")<br />";

                if (errorIdentifier.Equals("InvalidMinFileSize") || errorIdentifier.Equals("InvalidMaxFileSize") || errorIdentifier.Equals("FilesizeExceedMaximum"))
                    errorMessage += " (" + GenerateUploadInfoMinMaxFilesize(settings) + ")<br />";

                if (errorIdentifier.Equals("InvalidImageDimensions"))
                    errorMessage += " (" + GenerateUploadInfoMinMaxDimensions(settings) + ")<br />";
            }

            return errorMessage;
        }

        /// <summary>
        /// Gibt den Text des ErrorIdentifiers zurück
        /// </summary>
        /// <param name="identifier">Errortext-Identifier</param>
        /// <param name="numerus">Plural oder Singular (ohne Angabe: Singular)</param>
        /// <returns></returns>
        public static string GetErrorMessageText(string identifier, string numerus = "singular")
        {
            // Unknown Error
            if (!errorTexts.ContainsKey(identifier)) return "Allgemeiner Fehler";

            // A missing identifier and a missing number both fall back to the same general text.
            if (!errorTexts[identifier].ContainsKey(numerus)) return "Allgemeiner Fehler";

            return errorTexts[identifier][numerus];
        }

        /// <summary>
        /// Erstellt die anzuzeigenden Rahmenbedingungen in HTML
        /// </summary>
        /// <param name="settings"></param>
        /// <returns></returns>
        public static MarkupString GenerateUploadinfo(List<SettingDTO> settings)
        {
            // Each hint line is added with a trailing <br /> only when its generator returns
            // non-blank text. Each generator is called twice, once for the test and once to
            // append. The lines come in this order: optimal size, min/max dimensions, file size,
            // file types, square.
            string msg = "";
            //Optimale Größe
            msg += string.IsNullOrWhiteSpace(GenerateUploadInfoOptimumDimensions(settings)) ? "" : GenerateUploadInfoOptimumDimensions(settings) + "<br />";

            //Min / Max maße
            msg += string.IsNullOrWhiteSpace(GenerateUploadInfoMinMaxDimensions(settings)) ? "" : GenerateUploadInfoMinMaxDimensions(settings) + "<br />";

            //Dateigrösse
            msg += string.IsNullOrWhiteSpace(GenerateUploadInfoMinMaxFilesize(settings)) ? "" : GenerateUploadInfoMinMaxFilesize(settings) + "<br />";

            //Erlaubte Dateiformate
            msg += string.IsNullOrWhiteSpace(GenerateUploadInfoAllowedFiletypes(settings)) ? "" : GenerateUploadInfoAllowedFiletypes(settings) + "<br />";

            //Square
            msg += string.IsNullOrWhiteSpace(GenerateUploadInfoSquareImage(settings)) ? "" : GenerateUploadInfoSquareImage(settings) + "<br />";


            // MarkupString makes Blazor render the <br /> tags as HTML instead of escaping them.
            // Setting values inside the hints are inserted as they are.
            return new MarkupString(msg);
        }

        /// <summary>
        /// Reads the settings directly, matching Name exactly and case-sensitively, instead of
        /// going through SettingsHelper.
        /// </summary>
        private static string GenerateUploadInfoOptimumDimensions(List<SettingDTO> settings)
        {
            string msg = "";

            //Höhe
            string scaleHeight = settings.Where(x => x.Name.Equals("ScaleHeight")).FirstOrDefault()?.Value;

            //Breite
            string scaleWidth = settings.Where(x => x.Name.Equals("ScaleWidth")).FirstOrDefault()?.Value;

            // The text is built unless either value equals the empty string. For example,
            // ScaleWidth 1200 and ScaleHeight 630 give "Optimale Bildgröße: 1200x630".
            if(scaleHeight != string.Empty && scaleWidth != string.Empty) msg = "Optimale Bildgröße: " + scaleWidth + "x" + scaleHeight;

            return msg;
        }

        /// <summary>
        /// Unlike the other hint generators, this one is also used by GetErrorMessage for the
        /// InvalidImageDimensions suffix.
        /// </summary>
        private static string GenerateUploadInfoMinMaxDimensions(List<SettingDTO> settings)
        {
            string msg = "";

            //Max Höhe
            string maxHeight= settings.Where(x=> x.Name.Equals("MaxHeight")).FirstOrDefault()?.Value;

            //Max Breite
            string maxWidth= settings.Where(x=> x.Name.Equals("MaxWidth")).FirstOrDefault()?.Value;
           
            //Höhe
            string minHeight= settings.Where(x=> x.Name.Equals("MinHeight")).FirstOrDefault()?.Value;

            //Breite
            string minWidth= settings.Where(x=> x.Name.Equals("MinWidth")).FirstOrDefault()?.Value;

            // Width comes before height and maximum before minimum. MaxWidth 2000, MaxHeight 1500,
            // MinWidth 200 and MinHeight 100 give "Max./Min. Bildgröße: 2000x1500px / 200x100px".
            if(maxHeight!= string.Empty && maxWidth!= string.Empty && minHeight!= string.Empty && minWidth != string.Empty) msg += "Max./Min. Bildgröße: " + maxWidth+"x"+maxHeight+"px / "+minWidth+"x"+minHeight+"px";

            return msg;
        }

        private static string GenerateUploadInfoMinMaxFilesize(List<SettingDTO> settings)
        {
            string msg = "";

            // Max Dateigrösse
            string maxFileSize = settings.Where(x => x.Name.Equals("MaxFileSize")).FirstOrDefault()?.Value;

            //Min Dateigrösse
            string minFileSize = settings.Where(x => x.Name.Equals("MinFileSize")).FirstOrDefault()?.Value;

            // The settings are parsed as double and truncated to long before formatting. So
            // "5242880" and "1024" give "Max./Min. Dateigröße: 5MB / 1KB".
            if(maxFileSize != string.Empty && minFileSize != string.Empty) msg += "Max./Min. Dateigröße: " + BytesToString((long)System.Convert.ToDouble(maxFileSize)) + " / " + BytesToString((long)System.Convert.ToDouble(minFileSize));

            return msg;
        }

        private static string GenerateUploadInfoAllowedFiletypes(List<SettingDTO> settings)
        {
            string msg = "";

            //Erlaubte Dateiformate
            string allowedFileTypes = settings.Where(x => x.Name.Equals("AllowedFileTypes")).FirstOrDefault()?.Value;

            // A space is added after each comma and the whole list is lower-cased, so
            // "JPG,PNG,SVG" is shown as "jpg, png, svg".
            if (allowedFileTypes != null && allowedFileTypes != string.Empty) msg += "Mögliche Dateiformate: " + allowedFileTypes.Replace(",", ", ").ToLower();

            return msg;
        }

        private static string GenerateUploadInfoSquareImage(List<SettingDTO> settings)
        {
            string msg = "";
            // Square Check
            string square = settings.Where(x => x.Name.Equals("MustBeSquare"))?.FirstOrDefault()?.Value;
            // Only the exact lowercase string "true" turns the hint on; "True" does not.
            if (square != null && square.Equals("true")) msg += "Das Bild muss quadratisch sein";

            return msg;
        }

        /// <summary>
        /// Ermittelt den Dateityp (eg. Image) anhand der übergebenen Extension
        /// </summary>
        /// <param name="extension"></param>
        /// <returns></returns>
        public static FileType GetFileTypeByExtension(string extension)
        {
            // The decision goes through the MIME type. Any extension whose MIME type starts with
            // "image", such as image/png or image/svg+xml, counts as Image; everything else is
            // Document.
            if( IsImage(GetTypeByExtension(extension)))
            {   
                return FileType.Image;
            }
            else
            {
                return FileType.Document;
            }
        }

        /// <summary>
        /// Holt den mime-Type von einer Dateiextension
        /// </summary>
        /// <param name="extension"></param>
        /// <returns></returns>
        public static string GetTypeByExtension(string extension)
        {
            return MimeTypeMap.GetMimeType(extension);
        }

        /// <summary>
        /// Holt die Dateiendung ohne Punkt von der Mime-Typ-Definition z.B. "jpeg" anstelle von ".jpeg".
        /// </summary>
        /// <param name="mimeType"></param>
        /// <returns></returns>
        public static string GetExtensionByMimeType(string mimeType)
        {
            return MimeTypeMap.GetExtension(mimeType, false);
        }

        /// <summary>
        /// Prüft, ob der übergebene Mime-Typ ein Bild ist
        /// </summary>
        /// <param name="mimeType"></param>
        /// <returns></returns>
        public static bool IsImage (string mimeType)
        {
            // The prefix test is case-sensitive, so "Image/png" would not count as an image.
            return mimeType.StartsWith("image");
        }

        /// <summary>
        /// Prüft, ob ein Image die optimalen Abmessungen (ScaleWidth/ScaleHeight) hat
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="settings"></param>
        /// <returns></returns>
        public static bool HasOptimalDimensions(byte[] bytes, List<SettingDTO> settings)
        {
            // Image.Load decodes the whole image just to read its size. It throws on data it
            // cannot decode, and IsValidImage turns the two format exceptions into false.
            Image image = Image.Load(bytes);
            var imageWidth = image.Width;
            var imageHeight = image.Height;

            var heightTooBig = SettingsHelper.GetSetting("ScaleHeight", settings);
            var widthTooBig = SettingsHelper.GetSetting("ScaleWidth", settings);

            // Unlike CheckOptimalImageDimensions, a missing ScaleHeight or ScaleWidth counts as
            // optimal and returns true.
            if (heightTooBig == null || widthTooBig == null) return true;
                if (imageWidth == System.Convert.ToInt32(widthTooBig) && imageHeight == System.Convert.ToInt32(heightTooBig)) return true;

            return false;
        }

        /// <summary>
        /// Generiert den Dateinamen des neuen Bildess. Bei einem Skalierten Bild wird der Filename geprefixt
        /// </summary>
        /// <param name="sourcePath"></param>
        /// <param name="prefix"></param>
        /// <returns></returns>
        public static string GetScaledImagePath(string sourcePath, string prefix)
        {
            // Only the file name is kept and the directory is dropped: ("uploads/logo.png", "sm_")
            // gives "sm_logo.png". Path.Combine with a single argument returns that argument
            // unchanged.
            var fileName = Path.GetFileName(sourcePath);
            return Path.Combine(prefix + fileName);
        }

        /// <summary>
        /// Konvertiert ein svg-Image in ein Png
        /// </summary>
        /// <param name="svgBytes"></param>
        /// <returns></returns>
        public static byte[] ConvertSvgToPng(byte[] svgBytes)
        {
            // The SVG is rendered at its own size by Draw into a System.Drawing bitmap, which is
            // then encoded as PNG in memory. ToArray copies the bytes before the using blocks
            // dispose both streams.
            using (var svgStream = new MemoryStream(svgBytes))
            {
                using (var pngStream = new MemoryStream())
                {
                    var svgDocument = SvgDocument.Open<SvgDocument>(svgStream);
                    var bitmap = svgDocument.Draw();
                    bitmap.Save(pngStream, System.Drawing.Imaging.ImageFormat.Png);
                    return pngStream.ToArray(); // Rückgabe der PNG-Daten als Byte-Array
                }
            }
        }

        /// <summary>
        /// Skaliert das Bild. Ist im Filenamen die Extension .SVG (case Insensitive) enthalten, so wird der Service auf 
        /// ein vector-graphische Skalierung umgeswitcht.
        /// ACHTUNG: Diese Funktion wird nur verwendet für die Bilder, welche den Kriterien für die Skalierung entsprechen.
        /// D.h. ist das Logo für die Breite vorgegeben, wird das Logo skaliert
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="filePath"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="prefix"></param>
        /// <returns></returns>
        public static (byte[],string) ScaleImage(byte[] bytes, string filePath, int width, int height, string prefix = "")
        {
            // A zero target width or height returns (null, null) without decoding anything.
            // CreateScaledImages adds that pair to its list as it is.
            if (height == 0 || width == 0)
            {
                return (null, null);
            }
            byte[] scaledImagesBytes;
            // The extension is lower-cased, so .SVG and .Svg also take the vector path. A path
            // without an extension takes the raster path.
            string extension = Path.GetExtension(filePath)?.ToLower() ?? string.Empty;
            if (extension == ".svg")
            {
                scaledImagesBytes = ScaleNoneRasterizedImage(bytes, filePath, width, height);
            }
            else
            {
                scaledImagesBytes = ScaleRasterizedImage(bytes, filePath, width, height);
            }
            // The scaled bytes are paired with the prefixed file name, for example "sm_logo.png".
            // The extension stays the same, which matches the format the raster path chose from
            // the same file name.
            return (scaledImagesBytes, GetScaledImagePath(filePath, prefix));
        }

        public static bool IsValidImage(byte[] bytes)
        {
            try
            {
                // The decoded image is discarded; only whether decoding succeeds matters. Only
                // these two exception types become false, and any other exception reaches the
                // caller.
                Image.Load(bytes);
            }
            catch (NotSupportedException)
            {
                return false;
            }
            catch (UnknownImageFormatException)
            {
                return false;
            } 
            return true;
        }

        public static bool CheckFileType(string extensionToCheck, string allowedFileTypes)
        {
            // The comparison is exact and case-sensitive, with no trimming. With "jpg,png", the
            // value "png" passes, but "PNG", ".png" and " png" do not.
            List<string> types = allowedFileTypes.Split(',').ToList<string>();
            bool isAllowed = types.Contains(extensionToCheck);

            return isAllowed;
        }

        /// <summary>
        /// Prüft, ob das Bild den Maximal- (MaxWidth/MaxHeight) oder Minimal- (MinWidth/MinHeight) Dimensionen von appsettings.json entspricht.
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="settings"></param>
        /// <returns></returns>
        public static bool CheckImageDimensions(byte[] bytes, List<SettingDTO> settings)
        {
            // Uses the same inclusive bounds as the width/height overload, but logs the failing
            // limit next to the actual size. There are no null checks here: Convert.ToInt32 turns
            // a null setting into 0, so a missing maximum rejects any image with a positive size,
            // while a missing minimum accepts every image.
            Image image = Image.Load(bytes);
            var imageWidth = image.Width;
            var imageHeight = image.Height;

            var maxWidth = SettingsHelper.GetSetting("MaxWidth", settings);
            if (imageWidth > System.Convert.ToInt32(maxWidth))
            {
                System.Console.WriteLine($"maxWidth: {maxWidth} - imageWidth: {imageWidth}");
                return false;
            }

            var minWidth = SettingsHelper.GetSetting("MinWidth", settings);
            if (imageWidth < System.Convert.ToInt32(minWidth))
            {
                System.Console.WriteLine($"minWidth: {minWidth} - imageWidth: {imageWidth}");
                return false;
            }

            var maxHeight = SettingsHelper.GetSetting("MaxHeight", settings);
            if (imageHeight > System.Convert.ToInt32(maxHeight))
            {
                System.Console.WriteLine($"maxHeight: {maxHeight} - imageHeight: {imageHeight}");
                return false;
            }

            var minHeight = SettingsHelper.GetSetting("MinHeight", settings);
            if (imageHeight < System.Convert.ToInt32(minHeight))
            {
                System.Console.WriteLine($"minHeight: {minHeight} - imageHeight: {imageHeight}");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Prüft, ob das Bild eine 1:1 Aspect-Ratio hat (quadratisch).
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static bool IsSquare(byte[] bytes)
        {
            Image image = Image.Load(bytes);
            var imageWidth = image.Width;
            var imageHeight = image.Height;

            // Square means exactly equal pixel counts, so 1000x999 is not square.
            if (imageWidth == imageHeight) return true;
            return false;           
        }

        /// <summary>
        /// Erstellt zusätzliche Grössen des Logos für die verschiedenen Events
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static List<(byte[], string)> CreateScaledImages(byte[] bytes, string filePath, string scaledImageTypes, Dictionary<string, List<SettingDTO>> scaleSettings)
        {
            // scaledImageTypes is a comma-separated list of keys into scaleSettings. Each key
            // found there yields one scaled copy, in list order, using its own Prefix, Height and
            // Width. Unknown keys are skipped without any output.
            var scaledImages = new List<(byte[], string)>();

            foreach (var scaledImageType in scaledImageTypes.Split(",").ToList())
            {
                // Für diesen ScaleImageType sind definiert, wie das Bild skaliert werden muss
                if(scaleSettings.ContainsKey(scaledImageType))
                {
                    string prefix = SettingsHelper.GetSetting("Prefix", scaleSettings[scaledImageType]);
                    // Convert.ToInt16 limits Height and Width to 32767 and throws an
                    // OverflowException above that. A null setting becomes 0.
                    short height = System.Convert.ToInt16(SettingsHelper.GetSetting("Height", scaleSettings[scaledImageType]));
                    short width = System.Convert.ToInt16(SettingsHelper.GetSetting("Width", scaleSettings[scaledImageType]));
                    // A key whose Prefix equals the empty string produces no copy. A zero Height
                    // or Width still adds a (null, null) entry from ScaleImage.
                    if(prefix != string.Empty) scaledImages.Add(ScaleImage(bytes, filePath, width, height, prefix));
                }

            }
            return scaledImages;
        }

        private static byte[] ScaleRasterizedImage(byte[] bytes, string filePath, int width, int height)
        {
            var image = Image.Load(bytes);
            // The target size is computed from the decoded size to fit inside the box. Resize then
            // scales to exactly that size, so the aspect ratio is kept.
            var (newWidth, newHeight) = GetScaledImageDimensions(width, height, image.Width, image.Height);

            image.Mutate(x => x.Resize(newWidth, newHeight));

            var stream = new MemoryStream();
            try
            {
                string defaultMimeType = "application/octet-stream";

                var fileExtensionContentTypeProvider = new FileExtensionContentTypeProvider();
                // The MIME type comes from the file name's extension, for example logo.png gives
                // image/png. An unknown extension falls back to application/octet-stream.
                if (!fileExtensionContentTypeProvider.TryGetContentType(filePath, out var mimeType))
                {
                    mimeType = defaultMimeType;
                }

                var imageFormatManager = Configuration.Default.ImageFormatsManager;
                // The output format follows the file name, not the format of the decoded input.
                // PNG bytes stored under a .jpg name are therefore re-encoded as JPEG.
                IImageFormat imageFormat = imageFormatManager.FindFormatByMimeType(mimeType);

                var encoder = imageFormatManager.FindEncoder(imageFormat);
                image.Save(stream, encoder);

                image.Dispose();

                return stream.ToArray();
            }
            finally
            {
                // ToArray has already copied the buffer, so disposing the stream here leaves the
                // returned array valid.
                stream?.Dispose();
            }
        }

        private static byte[] ScaleNoneRasterizedImage(byte[] bytes, string filePath, int width, int height)
        {
            var svgContent = System.Text.Encoding.UTF8.GetString(bytes);
            // The bytes are decoded as UTF-8 text and parsed as SVG markup.
            var svgDocument = SvgDocument.FromSvg<SvgDocument>(svgContent);
            // The target size is derived from the viewBox, or from the width and height
            // attributes when there is no viewBox; fractional sizes are truncated to int.
            var originalWidth = (int)(svgDocument.ViewBox.Width > 0 ? svgDocument.ViewBox.Width : svgDocument.GetDimensions().Width);
            var originalHeight = (int)(svgDocument.ViewBox.Height > 0 ? svgDocument.ViewBox.Height : svgDocument.GetDimensions().Height);
            var (newWidth, newHeight) = GetScaledImageDimensions(width, height, originalWidth, originalHeight);

            // Only the width and height attributes change. The viewBox stays, so the drawing is
            // scaled to the new viewport by SVG's viewBox mapping instead of being edited.
            svgDocument.Width = new SvgUnit(newWidth);
            svgDocument.Height = new SvgUnit(newHeight);

            var stream = new MemoryStream();
            try
            {
                svgDocument.Write(stream, true);
                return stream.ToArray();
            }
            finally
            {
                stream?.Dispose();
            }
        }

        private static (int, int) GetScaledImageDimensions(int width, int height, int originalWidth, int originalHeight)
        {
            // The smaller of the two ratios is used, so the result fits inside width x height and
            // keeps its aspect ratio; results are truncated to int. For example, 1000x500 into
            // 300x300 gives scales 0.3 and 0.6, so the scale is 0.3 and the result is 300x150.
            // When both ratios exceed 1, the image is enlarged.
            double widthScale = (double)width / originalWidth;
            double heightScale = (double)height / originalHeight;
            double scale = Math.Min(widthScale, heightScale);
            int newWidth = (int)(originalWidth * scale);
            int newHeight = (int)(originalHeight * scale);
            return (newWidth, newHeight);
        }
    }
}
