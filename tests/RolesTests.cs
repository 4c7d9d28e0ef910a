/*
 * Checks that a role list and a user-to-role map are read from XML, that a map comes back
 * unchanged after Save and Load, and that a failed Load keeps the map already loaded.
 */
using RENRATO.DMS.RolesFramework;
using Xunit;

namespace RENRATO.DMS.Tests
{
    public class RolesTests
    {
        [Fact]
        public void UIRolesLoadAndUserMapRoundTrips()
        {
            Roles loRoles = new Roles();
            loRoles.Load("<UIRoles><UIRole ID=\"1\" Name=\"Administrator\" AllowUserXML=\"1\"/>" +
                         "<UIRole ID=\"2\" Name=\"User\" AllowUserXML=\"true\"/></UIRoles>");
            Assert.Equal("Administrator", loRoles.Items[1].Name);
            // Items is indexed by the ID attribute. AllowUserXML reads as true only for "1"; the
            // value "true" reads as false.
            Assert.True(loRoles.Items[1].AllowUserXML);
            Assert.False(loRoles.Items[2].AllowUserXML);

            RoleUserMap loMap = new RoleUserMap();
            loMap.Items.Add(7, 2);
            RoleUserMap loBack = new RoleUserMap();
            loBack.Load(loMap.Save());
            Assert.Equal(2, loBack.Items[7]);
        }

        [Fact]
        public void BadUserMapKeepsThePreviousMap()
        {
            RoleUserMap loMap = new RoleUserMap();
            loMap.Load("<UserUIRoles><UIRoleUserMap UserID=\"3\" UIRoleID=\"1\"/></UserUIRoles>");
            // The XML is unclosed, so Load throws, and user 3 still maps to role 1 from the load
            // before it.
            Assert.ThrowsAny<System.Xml.XmlException>(() => loMap.Load("<UserUIRoles>"));
            Assert.Equal(1, loMap.Items[3]);
        }
    }
}
