/*
 * Round-trips the ValriZo helpers through temporary files and the test config: DES text,
 * thumbnails, XML serialization and settings lookups.
 */
using System.Drawing;
using System.IO;
using ValriZo;
using Xunit;

namespace Tests
{
    /// <summary>Text (DES), Images, SerializeHelper, AppSettings and ConnectionStrings.</summary>
    public class HelperTests
    {
        [Fact]
        public void DesEncrypt_round_trips_through_DesDecrypt()
        {
            string secret = Text.DesEncrypt("服装销售 123", "key");
            // DES works in 8-byte blocks, so even one block prints as at least 16 uppercase hex
            // digits.
            Assert.Matches("^[0-9A-F]{16,}$", secret);
            Assert.Equal("服装销售 123", Text.DesDecrypt(secret, "key"));
        }

        [Fact]
        public void MakeThumbnail_scales_to_width_keeping_aspect()
        {
            string src = Path.GetTempFileName(), dst = Path.GetTempFileName();
            using (Bitmap b = new Bitmap(800, 600)) b.Save(src, System.Drawing.Imaging.ImageFormat.Png);
            // In Width mode the height argument 999 plays no part: 800 × 600 scaled to width 200
            // gives a height of 600 × 200 / 800 = 150.
            Images.MakeThumbnail(src, dst, 200, 999, ThumbnailMode.Width);
            using (Image t = Image.FromFile(dst)) Assert.Equal(new Size(200, 150), t.Size);
            File.Delete(src);
            File.Delete(dst);
        }

        /// <summary>
        /// XmlSerializer needs a public type with public members, hence the public nested class
        /// with public fields.
        /// </summary>
        public class Shop
        {
            public string Name;
            public int Stores;
        }

        [Fact]
        public void XMLSerialize_round_trips_through_XMLDeserialize()
        {
            string file = Path.GetTempFileName();
            Assert.True(SerializeHelper.XMLSerialize(new Shop { Name = "服装销售", Stores = 3 }, file));
            Shop back = (Shop)SerializeHelper.XMLDeserialize(typeof(Shop), file);
            Assert.Equal("服装销售", back.Name);
            Assert.Equal(3, back.Stores);
            File.Delete(file);
        }

        [Fact]
        public void XMLSerialize_replaces_a_longer_file()
        {
            string file = Path.GetTempFileName();
            // The second, shorter write must not leave the tail of the first behind, or the file
            // would not read back as 短.
            SerializeHelper.XMLSerialize(new Shop { Name = new string('长', 200), Stores = 1 }, file);
            SerializeHelper.XMLSerialize(new Shop { Name = "短", Stores = 2 }, file);
            Shop back = (Shop)SerializeHelper.XMLDeserialize(typeof(Shop), file);
            Assert.Equal("短", back.Name);
            File.Delete(file);
        }

        [Fact]
        public void Settings_are_read_from_the_config_file()
        {
            Assert.Equal("服装销售", AppSettings.Get("shopName"));
            // A missing key falls back to the default, returned as the text "5".
            Assert.Equal("5", AppSettings.Get("noSuchKey", 5));
            Assert.Equal("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=shop.mdb", ConnectionStrings.Get("shop"));
        }
    }
}
