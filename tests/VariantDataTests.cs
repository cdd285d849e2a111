/*
 * Tests for cVariantData, which holds one value per type and parses text according to a type tag.
 * The tests also check that copies made with Clone or Assign(other) stay independent of their
 * source.
 */
using SPISupport;
using Xunit;

namespace SPITests
{
    public class VariantDataTests
    {
        [Fact]
        public void AssignParsesEachTypeTag()
        {
            cVariantData v = new cVariantData();
            // The Hex tag parses "1F" as base 16, giving 31, which is stored as a ULong with
            // Format set to Hex.
            v.Assign("Hex", "1F");
            Assert.Equal("ULong", v.Type);
            Assert.Equal("Hex", v.Format);
            Assert.Equal(31UL, v.ULong);
            // Value gives text that Assign reads back, so re-assigning keeps the value and format.
            v.Assign(v.Type, v.Value);
            Assert.Equal(31UL, v.ULong);
            Assert.Equal("Hex", v.Format);

            v.Assign("ULong", "255");
            Assert.Equal(255UL, v.ULong);
            v.Assign("Int", "-3");
            Assert.Equal(-3, v.Int);
            v.Assign("Bool", "true");
            Assert.True(v.Bool);
            // Assigning a Double switches Type to Double but leaves the earlier ULong field
            // untouched.
            v.Assign("Double", "2.5");
            Assert.Equal(2.5, v.Double);
            Assert.Equal("Double", v.Type);
            // Each type keeps its own field.
            Assert.Equal(255UL, v.ULong);
        }

        [Fact]
        public void CloneAndAssignCopyIntoSeparateObjects()
        {
            cVariantData v = new cVariantData();
            // Here "A0" is read as hex, so ULong becomes 160.
            v.Assign("Hex", "A0");
            v.String = "text";
            cVariantData clone = (cVariantData)v.Clone();
            cVariantData copy = new cVariantData();
            copy.Assign(v);

            // Changing the source only after both copies exist lets the loop show that neither
            // copy shares its state.
            v.Assign("ULong", "1");
            v.String = "changed";

            foreach (cVariantData c in new[] { clone, copy })
            {
                // Both copies must still hold 160, the Hex format and the old string, not the
                // source's new values.
                Assert.Equal(0xA0UL, c.ULong);
                Assert.Equal("Hex", c.Format);
                Assert.Equal("text", c.String);
            }
        }
    }
}
