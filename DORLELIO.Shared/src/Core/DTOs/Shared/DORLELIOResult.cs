using DORLELIO.Shared.Core.Helpers;
using DORLELIO.Shared.Core.Extensions;

using Newtonsoft.Json;

using Serilog;

using System;
using System.Collections.Generic;
using System.Linq;

namespace DORLELIO.Shared.Core.DTOs.Shared
{
    /// <summary>
    /// DORLELIOResult ist eine Klasse die eine Rückgabe von Funktionen gibt.
    /// Dabei gibt dies an, ob die Operation in einer Funktion erfolgreich war oder nicht.
    /// Wenn die Operation erfolgreich war, kann das Feld "IsSuccessfull" abgefragt werden.
    /// Im Fehlerfall kommen die Fehler in das Feld "Errors" als IList<string>
    /// </summary>
    public class DORLELIOResult
    {
        /// <summary>
        /// One logger per type, shared by all instances.
        /// </summary>
        private static readonly ILogger log = Log.ForContext<DORLELIOResult>();

        /// <summary>
        /// Fassung der Fehlertexte als formatiertes Resultat
        /// </summary>
        public string ErrorText
        {
            get
            {
                string comma = ". ";
                // Errors are joined with ". ", so two errors "A" and "B" give "A. B".
                object?[] props = Errors.ToArray();
                return StringExtensions.Join(comma, props);
            }
        }

        /// <summary>
        /// Informationstexte als formatiertes Resultat
        /// </summary>
        public string FurtherInfoText
        {
            get
            {
                string comma = ". ";
                object?[] props = FurtherInfos?.ToArray() ?? Array.Empty<object?>();
                return StringExtensions.Join(comma, props);
            }
        }

        /// <summary>
        /// Fehlerliste bzw. Ergebnis falls vorhanden
        /// </summary>
        public List<string> Errors { get; set; } = new();


        /// <summary>
        /// Informationsliste zur weiteren Bearbeitung
        /// </summary>
        public List<string> FurtherInfos { get; set; } = new();


        /// <summary>
        /// Gibt an, ob die Verarbeitung erfolgreich war
        /// </summary>
        public bool IsSuccessfull => !Errors.Any();


        /// <summary>
        /// Gibt an, ob die Verarbeitung fehlerhaft ist
        /// </summary>
        public bool IsFaulty => Errors.Any();

        public DORLELIOResult() { }

        /// <summary>
        /// Prüft, ob das Fehlerresultat einen gewünschten Fehlertext enthält
        /// </summary>
        /// <param name="errorText">der Text des Fehlers, der geprüft werden soll</param>
        /// <returns>boolean</returns>
        public bool ContainsThisError(string errorText)
        {
            return Errors.Any(x => x == errorText);
        }

        /// <summary>
        /// Every factory passes its result through here. A failure inside the logging helper is
        /// caught and written to the type's own logger, so creating a result never throws because
        /// of logging.
        /// </summary>
        private static void Logging(DORLELIOResult result)
        {
            int logLevel = 0;
            try
            {
                // The level values are handed to the helper as they stand. How they are compared
                // is decided by the helper.
                Helpers.Logging.Log(result, logLevel: logLevel, displayLogLevel: 1);
            }
            catch (Exception ex)
            {
                log.Error("Logging DORLELIOResult: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Erzeugung eines typisierten DORLELIO-Ergebnisses nach erfolgreicher Bearbeitung
        /// </summary>
        /// <typeparam name="T">Typ der Ergbnisses</typeparam>
        /// <param name="value">Wert dieses Typs</param>
        /// <returns>DORLELIOResult vom Typ T des Wertes</returns>
        public static DORLELIOResult<T> Success<T>(T value)
        {
            DORLELIOResult<T> result = new(value);
            Logging(result);
            return result;
        }

        /// <summary>
        /// Erzeugung eines typisierten DORLELIO-Ergebnisses nach erfolgreicher Bearbeitung und erhöhter Aussagekraft
        /// </summary>
        /// <typeparam name="T">Typ des Ergebnisses</typeparam>
        /// <param name="value">Wert dieses Typs</param>
        /// <param name="infos">Informationstexte</param>
        /// <returns>DORLELIOResult vom Typ T des Wertes</returns>
        public static DORLELIOResult<T> Success<T>(T value, params string[] infos)
        {
            // A null infos array leaves FurtherInfos null, not empty.
            DORLELIOResult<T> result = new(value)
            {
                FurtherInfos = infos?.ToList(),
            };
            Logging(result);
            return result;
        }

        /// <summary>
        /// Erzeugung eines typisierten DORLELIO-Ergebnisses nach nicht erfolgreicher Bearbeitung
        /// </summary>
        /// <typeparam name="T">Typ der Antwort</typeparam>
        /// <param name="value">Wert dieses Typs</param>
        /// <param name="errors">Fehlertexte</param>
        /// <returns>DORLELIOResult vom Typ T des Wertes</returns>
        public static DORLELIOResult<T> Fail<T>(T? value, params string[] errors)
        {
            // Value is kept even on failure, so callers can inspect a partial value. Whether the
            // result counts as failed depends only on Errors.
            DORLELIOResult<T> result = new(value, errors);
            Logging(result);
            return result;
        }

        /// <summary>
        /// Erzeugung eines typisierten DORLELIO-Ergebnisses nach nicht erfolgreicher Bearbeitung
        /// </summary>
        /// <typeparam name="T">Typ der Antwort</typeparam>
        /// <param name="errors">Fehlertexte</param>
        /// <returns>DORLELIOResult vom Typ T des Wertes</returns>
        public static DORLELIOResult<T> Fail<T>(params string[] errors)
        {
            // Value is default(T): null for reference types, zero or similar for value types. No
            // texts give the default "Fehler", as the untyped Fail does.
            DORLELIOResult<T> result = new(default, errors != null && errors.Length > 0 ? errors : new[] { "Fehler" });
            Logging(result);
            return result;
        }

        /// <summary>
        /// Erzeugung eines untypisierten DORLELIO-Ergebnisses nach erfolgreicher Bearbeitung
        /// </summary>
        /// <returns>DORLELIOResult</returns>
        public static DORLELIOResult Success()
        {
            // No errors, so IsSuccessfull is true.
            DORLELIOResult result = new();
            Logging(result);
            return result;
        }

        /// <summary>
        /// Erzeugung eines untypisierten DORLELIO-Ergebnisses nach nicht erfolgreicher Bearbeitung
        /// </summary>
        /// <param name="errors">Fehlertexte</param>
        /// <returns>DORLELIOResult</returns>
        public static DORLELIOResult Fail(params string[] errors)
        {
            DORLELIOResult failResult = new()
            {
                Errors = errors != null && errors.Length > 0 ? errors.ToList() : new List<string> { "Fehler" }
            };
            Logging(failResult);
            return failResult;
        }

        public override string ToString()
        {
            // ReferenceLoopHandling.Ignore skips circular references, so a Value with back
            // references can still be logged.
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings() { ReferenceLoopHandling = ReferenceLoopHandling.Ignore });
        }
    }

    /// <summary>
    /// [Generisch:T] DORLELIOResult ist eine Klasse die eine Rückgabe von Funktionen gibt.
    /// Dabei gibt dies an, ob die Operation in einer Funktion erfolgreich war oder nicht.
    /// Wenn die Operation erfolgreich war, kann das Feld "IsSuccessfull" abgefragt werden.
    /// Im Fehlerfall kommen die Fehler in das Feld "Errors" als IList<string>
    /// Der Ergebniswert ist in dem Feld "Value" enthalten.
    ///
    /// Die Verwendung von Extension Methoden hilft bei der Erzeugung von der Aufrufer-Syntax.
    /// Beispiele siehe unten:
    ///
    /// Benutzung einer DORLELIOResult-Methode:
    /// DORLELIOResult<Hotel> result = DORLELIOResult.Success(hotelObject);
    ///
    /// Extension: Erzeugung einer DORLELIOResult-Instanz:
    /// DORLELIOResult<Hotel> result = hotelObject.ToDORLELIOSuccess();
    /// oder
    /// DORLELIOResult<Hotel> result = HotelExtensions.ToDORLELIOSuccess(hotelObject);
    ///
    /// </summary>
    /// <typeparam name="T">Ergebnistyp des DORLELIO-Ergebnisses</typeparam>
    public sealed class DORLELIOResult<T> : DORLELIOResult
    {
        /// <summary>
        /// Ergebnis- bzw. Rückgabewert
        /// </summary>
        public T? Value { get; set; }

        /// <summary>
        /// Parameterless constructor for object initializers and deserialization.
        /// </summary>
        public DORLELIOResult() { }

        /// <summary>
        /// Konstruktor für DORLELIOResult
        /// </summary>
        /// <param name="value">Ergebnis- bzw. Rückgabewert</param>
        /// <param name="errors">Fehlertexte, falls Fehler vorliegen</param>
        public DORLELIOResult(T? value, params string[] errors)
        {
            // Passing no errors yields an empty list, so the result counts as successful.
            Errors = errors?.ToList();
            Value = value;
        }
    }
}
