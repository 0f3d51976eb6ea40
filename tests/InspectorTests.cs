/*
 * Declares two classes carrying the inspector attributes, one with every argument given and one
 * relying on defaults. The tests read the values back through GetCustomAttribute: empty strings
 * for omitted texts, a height of 16 and showAsset true. They also check that
 * CustomIntRange.Inclusive keeps both ends and rejects every value when min is above max.
 */
using System.Reflection;
using Xunit;

public class InspectorTests
{
    [DisablePrefabInspector("Top")]
    public class Given
    {
        /// <summary>
        /// Every optional argument is given here so it can be told apart from its default: height 4
        /// instead of 16, and showAsset false instead of true.
        /// </summary>
        [InspectorNote("Header", "Message")] [InspectorSpace(4)] [InspectorText("notes.txt", false)]
        public int field;
        [InspectorButton("Run")]
        public void Method() { }
    }

    [DisablePrefabInspector]
    public class Defaults
    {
        [InspectorNote("Header")] [InspectorSpace] [InspectorText("notes.txt")]
        public int field;
        [InspectorButton]
        public void Method() { }
    }

    [Fact]
    public void Attributes_ReadBackWithGivenValuesAndDefaults()
    {
        Assert.Equal("Top", typeof(Given).GetCustomAttribute<DisablePrefabInspector>().text);
        Assert.Equal("Run", typeof(Given).GetMethod("Method").GetCustomAttribute<InspectorButton>().text);
        FieldInfo field = typeof(Given).GetField("field");
        Assert.Equal("Header", field.GetCustomAttribute<InspectorNote>().header);
        Assert.Equal("Message", field.GetCustomAttribute<InspectorNote>().message);
        Assert.Equal(4, field.GetCustomAttribute<InspectorSpace>().height);
        Assert.Equal("notes.txt", field.GetCustomAttribute<InspectorText>().file);
        Assert.False(field.GetCustomAttribute<InspectorText>().showAsset);

        Assert.Equal("", typeof(Defaults).GetCustomAttribute<DisablePrefabInspector>().text);
        Assert.Equal("", typeof(Defaults).GetMethod("Method").GetCustomAttribute<InspectorButton>().text);
        field = typeof(Defaults).GetField("field");
        Assert.Equal("", field.GetCustomAttribute<InspectorNote>().message);
        Assert.Equal(16, field.GetCustomAttribute<InspectorSpace>().height);
        Assert.True(field.GetCustomAttribute<InspectorText>().showAsset);
    }

    [Fact]
    public void CustomIntRange_InclusiveKeepsBothEndsAndFailsWhenMinIsAboveMax()
    {
        CustomIntRange range = new CustomIntRange(0, 1);
        Assert.True(range.Inclusive(0));
        Assert.True(range.Inclusive(1));
        Assert.False(range.Inclusive(2));

        // With min 1 and max 0, no value can be both at least 1 and at most 0, so both ends give
        // false.
        CustomIntRange reversed = new CustomIntRange(1, 0);
        Assert.False(reversed.Inclusive(0));
        Assert.False(reversed.Inclusive(1));
    }
}
