using System;
using System.Linq;
using SolviDex;
using Xunit;

public class VBAHelperLayoutTests
{
    static string[] Declared(Type type) =>
        type.GetMethods().OrderBy(m => m.MetadataToken).Select(m => m.Name).ToArray();

    // A [ComImport] interface maps its own declarations to vtable slots, so each derived
    // interface must begin with its base's members, in the base's order.
    [Theory]
    [InlineData(typeof(IVBAHelper2), typeof(IVBAHelper))]
    [InlineData(typeof(IVBAHelper3), typeof(IVBAHelper2))]
    [InlineData(typeof(IVBAHelper4), typeof(IVBAHelper3))]
    public void DerivedInterfaceRedeclaresItsBaseInOrder(Type derived, Type baseType)
    {
        var own = Declared(baseType);
        Assert.Equal(own, Declared(derived).Take(own.Length));
    }
}
