/*
 * Checks that each of the three control types carries a ToolboxBitmapAttribute whose GetImage
 * returns a 16 by 16 image.
 */
using System;
using System.Drawing;
using Xunit;

namespace myNETTests
{
    public class ToolboxBitmapTests
    {
        [Theory]
        [InlineData(typeof(myNETIdoIdozitHeti.IdozitHetiNET))]
        [InlineData(typeof(myNETKilepDesign.WocButton))]
        [InlineData(typeof(myNETNumTextBoxNoDecDigit.NTextBoxNoDecDigit))]
        public void Toolbox_image_is_found_as_an_embedded_resource(Type vezerlo)
        {
            var attr = (ToolboxBitmapAttribute)Attribute.GetCustomAttribute(vezerlo, typeof(ToolboxBitmapAttribute));
            Image kep = attr.GetImage(vezerlo);
            Assert.Equal(new Size(16, 16), kep.Size);
        }
    }
}
