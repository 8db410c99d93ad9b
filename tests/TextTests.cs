/*
 * Checks the ValriZo helpers without any form or database: IP validation, URL resolving, SQL
 * quoting, HTML stripping, MD5, width-limited cutting, and mapping a class to a table through its
 * attributes.
 */
using System.Linq;
using ValriZo;
using ValriZo.Data;
using ValriZo.Web.UrlRewriter;
using Xunit;

namespace Tests
{
    public class TextTests
    {
        [Fact]
        public void IsIp_accepts_dotted_quads_only()
        {
            Assert.True(Validate.IsIp("127.0.0.1"));
            // 256 is out of range for an octet.
            Assert.False(Validate.IsIp("256.1.1.1"));
            Assert.False(Validate.IsIp("unknown"));
            Assert.False(Validate.IsIp(null));
        }

        [Fact]
        public void ResolveUrl_resolves_tilde_against_app_path()
        {
            Assert.Equal("/shop/product.aspx", RewriterUtils.ResolveUrl("/shop", "~/product.aspx"));
            // A root app path gives a single leading slash.
            Assert.Equal("/product.aspx", RewriterUtils.ResolveUrl("/", "~/product.aspx"));
            // A path without a tilde is returned unchanged.
            Assert.Equal("/x.aspx", RewriterUtils.ResolveUrl("/shop", "/x.aspx"));
        }
    
        [Fact]
        public void SqlEncode_doubles_quotes_and_trims()
        {
            Assert.Equal("O''Neil", Text.SqlEncode(" O'Neil "));
            Assert.Equal("", Text.SqlEncode(null));
            Assert.Equal("abc", Text.StripHtml("<b>abc</b>"));
            // The MD5 of "abc" as lowercase hex.
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Text.MD5("abc"));
        }

        [Fact]
        public void SubString_cuts_only_a_string_wider_than_the_limit()
        {
            // Four of these characters stay whole under a limit of 8.
            Assert.Equal("服装销售", Text.SubString("服装销售", 8, "…"));
            // Six are cut to three, followed by the suffix.
            Assert.Equal("服装销…", Text.SubString("服装销售系统", 8, "…"));
        }

        [DbTable("Users")]
        public class User
        {
            [DbField, PrimaryKey] public int ID { get; set; }
            [DbField("UserName"), Insert, Update] public string Name { get; set; }
            /// <summary>
            /// Has no DbField attribute, so it must not be mapped.
            /// </summary>
            public string NotMapped { get; set; }
        }

        [Fact]
        public void GetTableInfo_maps_only_DbField_properties()
        {
            TableInfo info = TableInfo.GetTableInfo(new User { ID = 7, Name = "a", NotMapped = "x" });
            Assert.Equal("Users", info.TableName);
            // The field name comes from the attribute's argument when one is given, otherwise from
            // the property.
            Assert.Equal(new[] { "ID", "UserName" }, info.Fields.Select(f => f.FieldName).ToArray());
            Assert.True(info.Fields[0].PramaryKey);
            Assert.True(info.Fields[1].Insert && info.Fields[1].Update);
            Assert.Equal(7, info.Fields[0].Value);
        }
    }
}
