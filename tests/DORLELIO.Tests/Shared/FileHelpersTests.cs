/*
 * Checks the image helpers: scaling a logo into configured sizes, scaling and rasterising SVGs,
 * dimension checks against setting limits, image validation and byte-size formatting. Png builds a
 * blank PNG of any size, so no image files are needed.
 */
using System.Text;
using DORLELIO.Shared.Core.Extensions;
using DORLELIO.Shared.Core.Helpers;
using DORLELIO.Shared.Core.Models;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;
using Xunit;

namespace DORLELIO.Tests.Shared;

public class FileHelpersTests
{
    private static List<SettingDTO> Settings(params (string Name, string Value)[] values) => values.Select(v => new SettingDTO { Name = v.Name, Value = v.Value }).ToList();

    private static byte[] Png(int width, int height)
    {
        using var image = new Image<Rgba32>(width, height);
        using var stream = new MemoryStream();
        image.SaveAsPng(stream);
        return stream.ToArray();
    }

    [Fact]
    public void A_logo_is_scaled_into_each_configured_size_keeping_its_ratio()
    {
        var sizes = new Dictionary<string, List<SettingDTO>>
        {
            ["Mail"] = Settings(("Prefix", "mail_"), ("Width", "100"), ("Height", "100")),
            ["Print"] = Settings(("Prefix", ""), ("Width", "50"), ("Height", "50")),
        };

        // Of the three listed names only Mail yields an image; Web has no size entry and Print,
        // with an empty prefix, yields none. 400×200 fitted into 100×100 keeps its 2:1 ratio as
        // 100×50, and the path drops the folder and adds the prefix.
        var scaled = FileHelpers.CreateScaledImages(Png(400, 200), "uploads/logo.png", "Mail,Print,Web", sizes);

        var (bytes, path) = Assert.Single(scaled);
        Assert.Equal("mail_logo.png", path);
        using var image = Image.Load(bytes);
        Assert.Equal((100, 50), (image.Width, image.Height));
    }

    [Fact]
    public void An_svg_logo_is_scaled_by_its_view_box_and_converted_to_png()
    {
        var svg = Encoding.UTF8.GetBytes("<svg xmlns=\"http://www.w3.org/2000/svg\" viewBox=\"0 0 400 200\"><rect width=\"400\" height=\"200\" fill=\"red\"/></svg>");

        // The 400×200 view box fitted into 100×100 gives 100×50; the result stays SVG under the
        // .svg name until ConvertSvgToPng rasterises it, red at the centre pixel.
        var (scaled, path) = FileHelpers.ScaleImage(svg, "uploads/logo.svg", 100, 100, "mail_");

        Assert.Equal("mail_logo.svg", path);
        using var png = Image.Load<Rgba32>(FileHelpers.ConvertSvgToPng(scaled));
        Assert.Equal((100, 50), (png.Width, png.Height));
        Assert.Equal(new Rgba32(255, 0, 0), png[50, 25]);

        // An SVG sized by width and height attributes instead of a view box scales the same way.
        var sized = Encoding.UTF8.GetBytes("<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"400\" height=\"200\"><rect width=\"400\" height=\"200\" fill=\"red\"/></svg>");
        using var sizedPng = Image.Load<Rgba32>(FileHelpers.ConvertSvgToPng(FileHelpers.ScaleImage(sized, "uploads/logo.svg", 100, 100).Item1));
        Assert.Equal((100, 50), (sizedPng.Width, sizedPng.Height));
    }

    [Theory]
    [InlineData(300, 200, true)]
    [InlineData(300, 99, false)]
    [InlineData(601, 200, false)]
    public void Image_dimensions_must_lie_within_the_limits(int width, int height, bool expected)
    {
        // Height 99 falls below MinHeight 100 and width 601 exceeds MaxWidth 600; the byte
        // overload must agree after reading the size from the PNG.
        var limits = Settings(("MaxWidth", "600"), ("MinWidth", "100"), ("MaxHeight", "400"), ("MinHeight", "100"));

        Assert.Equal(expected, FileHelpers.CheckImageDimensions(width, height, limits));
        Assert.Equal(expected, FileHelpers.CheckImageDimensions(Png(width, height), limits));
    }

    [Fact]
    public void Missing_limits_reject_and_missing_scale_sizes_count_as_optimal()
    {
        // One limit alone fails the check; with no settings CheckOptimalImageDimensions is false,
        // yet HasOptimalDimensions is true.
        Assert.False(FileHelpers.CheckImageDimensions(300, 200, Settings(("MaxWidth", "600"))));
        Assert.False(FileHelpers.CheckOptimalImageDimensions(300, 200, Settings()));
        Assert.True(FileHelpers.HasOptimalDimensions(Png(3, 2), Settings()));
        Assert.False(FileHelpers.IsValidImage(Encoding.UTF8.GetBytes("not an image")));
    }

    [Theory]
    [InlineData(0L, "0B")]
    [InlineData(1023L, "1023B")]
    [InlineData(-1048576L, "-1MB")]
    public void Sizes_are_written_with_the_largest_fitting_unit(long bytes, string expected)
    {
        // Signs are kept, so -1048576 is exactly -1MB, and 1023 stays in bytes.
        Assert.Equal(expected, bytes.ToHumanReadableFilesize());
    }
}
