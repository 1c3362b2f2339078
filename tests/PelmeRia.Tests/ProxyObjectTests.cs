using System.Collections.Generic;
using System.ComponentModel;
using Xunit;

namespace PelmeRia.Tests
{
    public class Shape
    {
        public int Width;
        [Category("Text"), Description("Shown name")]
        public string Title { get; set; }
        [NoneProxy]
        public int Hidden;
    }

    public class ProxyObjectTests
    {
        [Fact]
        public void SettingAMemberThroughTheProxyRaisesMemberChanged()
        {
            var shape = new Shape { Width = 1, Title = "old" };
            var changes = new List<string>();

            IProxyObject proxy = ProxyObject.BuildProxyObject(shape);
            proxy.MemberChanged += (sender, name, newValue, oldValue) => changes.Add(name + ":" + oldValue + "->" + newValue);
            PropertyDescriptorCollection members = TypeDescriptor.GetProperties(proxy);
            members["Width"].SetValue(proxy, 5);
            members["Title"].SetValue(proxy, "new");
            members["Title"].SetValue(proxy, "new");

            Assert.Same(shape, proxy.ProxiedObject);
            Assert.Equal(new[] { "Width:1->5", "Title:old->new" }, changes);
            Assert.Equal(5, shape.Width);
            Assert.Null(members["Hidden"]);
        }

        [Fact]
        public void TheProxyCarriesTheMembersDescriptionAndCategory()
        {
            PropertyDescriptor title = TypeDescriptor.GetProperties(ProxyObject.BuildProxyObject(new Shape()))["Title"];

            Assert.Equal("Shown name", title.Description);
            Assert.Equal("Text", title.Category);
        }
    }
}
