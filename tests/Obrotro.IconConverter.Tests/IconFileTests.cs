/*
 * Tests IconFile against an embedded icon file with two images and against the test assembly's own
 * file. Icons are extracted, and ToBitmap picks one image by requested size, colour depth and
 * ConversionMode. It scales or reduces that image and returns a bitmap of the requested size. The
 * two images differ in colour in their top-left quarter, so the pixel there shows which image was
 * chosen.
 */
using System;
using System.Drawing;
using System.IO;
using Obrotro.Console.Common.IconConverter;
using Xunit;

namespace Obrotro.IconConverter.Tests
{
    /// <summary>
    /// TwoImages.ico holds a 16x16 32 bpp image (left half red, right half transparent) and a 32x32
    /// 4 bpp image (top half blue, bottom half transparent through the AND mask).
    /// </summary>
    public class IconFileTests
    {
        /// <summary>
        /// Opens the resource by its manifest name; the caller disposes the stream.
        /// </summary>
        private static Stream OpenIco()
        {
            return typeof(IconFileTests).Assembly.GetManifestResourceStream("TwoImages.ico");
        }

        /// <summary>
        /// Copies the whole resource into a byte array for the ToBitmap calls that take the file's
        /// bytes.
        /// </summary>
        private static byte[] ReadIco()
        {
            using (var stream = OpenIco())
            using (var memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }

        [Fact]
        public void IconFromIcoFileDecodes()
        {
            using (var file = OpenIco())
            {
                // Both images of the file come back as one icon. At 16x16, the red left half and
                // the transparent bottom-right corner show that the 16x16 image was used.
                var icons = IconFile.ExtractIcons(file);

                Assert.Single(icons);
                using (var bitmap = IconFile.ToBitmap(icons[0], new Size(16, 16), 32, ConversionMode.Closest))
                {
                    Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(0, 0).ToArgb());
                    Assert.Equal(0, bitmap.GetPixel(15, 15).A);
                }
            }
        }

        [Fact]
        public void IconFromProgramFileDecodes()
        {
            // Reads the test assembly's own file and expects exactly one icon from it, whose 32x32
            // image is blue at the top and transparent at the bottom.
            using (var file = File.OpenRead(typeof(IconFileTests).Assembly.Location))
            {
                var icons = IconFile.ExtractIcons(file);

                Assert.Single(icons);
                using (var bitmap = IconFile.ToBitmap(icons[0], new Size(32, 32), 32, ConversionMode.Closest))
                {
                    Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(0, 0).ToArgb());
                    Assert.Equal(0, bitmap.GetPixel(0, 31).A);
                }
            }
        }

        /// <summary>
        /// Each case names the top-left colour expected: red means the 16x16 image was used and
        /// blue the 32x32 one. Resize always starts from the largest image, and the two lower
        /// depths keep the 16x16 image but reduce its colours.
        /// </summary>
        [Theory]
        [InlineData(16, 32, ConversionMode.Closest, 0xFFFF0000)]                    // same size, its own depth
        [InlineData(32, 32, ConversionMode.Closest, 0xFF0000FF)]                    // same size beats a deeper image
        [InlineData(24, 32, ConversionMode.Closest, 0xFF0000FF)]                    // nearest larger image, scaled
        [InlineData(64, 32, ConversionMode.Closest, 0xFF0000FF)]                    // none larger: the largest, scaled
        [InlineData(16, 32, ConversionMode.Resize, 0xFF0000FF)]                     // always the largest image
        [InlineData(16, 4, ConversionMode.SameResolutionLowerColorDepth, 0xFFFF0000)] // reduced to the VGA colours
        [InlineData(16, 8, ConversionMode.SameResolutionLowerColorDepth, 0xFFFF0000)] // reduced to an optimal palette
        public void ImageIsChosenBySizeAndDepth(int size, short bpp, ConversionMode mode, uint expectedTopLeft)
        {
            var ico = ReadIco();

            using (var bitmap = IconFile.ToBitmap(ico, new Size(size, size), bpp, mode))
            {
                Assert.Equal(new Size(size, size), bitmap.Size);
                // size/4 lies in the top-left quarter for every size; for 24 it is the pixel
                // (6,6), which falls inside the red left half and, once scaled, the blue top half.
                var pixel = bitmap.GetPixel(size / 4, size / 4);
                var expected = Color.FromArgb(unchecked((int)expectedTopLeft));
                // Each channel may differ by up to 7, and alpha may drop to 248, to allow for
                // scaling and palette reduction.
                Assert.True(Math.Abs(pixel.R - expected.R) < 8 && Math.Abs(pixel.G - expected.G) < 8 && Math.Abs(pixel.B - expected.B) < 8 && pixel.A > 247, pixel.ToString());
                Assert.Equal(0, bitmap.GetPixel(size - 1, size - 1).A);
            }
        }

        [Fact]
        public void ExactFailsWithoutThatImage()
        {
            var ico = ReadIco();

            // Exact asks for 32x32 at 32 bpp, but the 32x32 image is 4 bpp, so no image fits.
            Assert.Throws<ArgumentException>(() => IconFile.ToBitmap(ico, new Size(32, 32), 32, ConversionMode.Exact));
        }
    }
}
