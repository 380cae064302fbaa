/*
 * Exercises the address editors from CommonUse.Controls. Each test sets a value through a string
 * or byte-array property, then feeds in malformed input and checks that the last good value
 * survives. The IP and MAC tests also reach inside the control, through its child TextBox, its
 * right-click menu and its copy and fetch events, to drive it the way a user would. All tests
 * share the "WinForms" collection, so xUnit never runs them in parallel with the other form tests.
 */
using System.Linq;
using System.Windows.Forms;
using CommonUse.Controls;
using Xunit;

[Collection("WinForms")]
public class AddressEditorTests
{
    [Fact]
    public void IPTextBoxTakesWellFormedAddressesAndRefusesMalformedOnes()
    {
        using (IPTextBox box = new IPTextBox())
        {
            // Counts ValueChanged raisings. Only the first, valid assignment changes the value, so
            // the count ends at 1: every refused string and the short array leave the value and
            // the event alone.
            int changes = 0;
            box.ValueChanged += (s, e) => changes++;
            box.IPString = "192.168.1.20";
            Assert.Equal(new byte[] { 192, 168, 1, 20 }, box.IP);
            // Each string fails in a different way: an octet over 255, three parts, five parts, a
            // non-digit, and empty text.
            foreach (string bad in new[] { "192.168.1.256", "10.0.0", "10.0.0.1.2", "10.a.0.1", "" })
                box.IPString = bad;
            // Three bytes is the wrong length for an IPv4 address, so this is refused just like
            // the strings.
            box.IP = new byte[] { 1, 2, 3 };
            Assert.Equal("192.168.1.20", box.IPString);
            Assert.Equal(1, changes);

            // What the user types is taken as soon as it parses; a malformed text leaves the value.
            TextBox typed = box.Controls.OfType<TextBox>().Single();
            typed.Text = "10.1.2.3";
            Assert.Equal(new byte[] { 10, 1, 2, 3 }, box.IP);
            // The doubled dot leaves an empty octet, so the typed text never parses and IP keeps
            // 10.1.2.3.
            typed.Text = "10.1..3";
            Assert.Equal(new byte[] { 10, 1, 2, 3 }, box.IP);
        }
    }

    [Fact]
    public void MACTextBoxFormatsInHexAndPastesOnlyWhatItsOwnerFetches()
    {
        using (MACTextBox box = new MACTextBox())
        using (FourBytesMACTextBox four = new FourBytesMACTextBox())
        {
            // The string form is two upper-case hex digits per byte, joined by hyphens.
            box.MAC = new byte[] { 0x00, 0x1A, 0x2B, 0x3C, 0x4D, 0x5E };
            Assert.Equal("00-1A-2B-3C-4D-5E", box.MACString);
            // Lower-case hex is accepted on input.
            box.MACString = "0a-0b-0c-0d-0e-0f";
            Assert.Equal(new byte[] { 10, 11, 12, 13, 14, 15 }, box.MAC);
            // 'g' is not a hex digit, and the next string uses colons and a three-digit last
            // group. Both are refused, so the value stays 0A-0B-0C-0D-0E-0F.
            box.MACString = "0a-0b-0c-0d-0e-0g";
            box.MACString = "0a:0b:0c:0d:0e:0f0";
            Assert.Equal("0A-0B-0C-0D-0E-0F", box.MACString);

            // The four-byte box takes exactly four groups, so the six-group string that follows is
            // refused.
            four.MACString = "01-02-03-04";
            four.MACString = "01-02-03-04-05-06";
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, four.MAC);

            // Copy hands the value out; Paste takes what the owner fetches, if it has the right length.
            byte[] copied = null;
            byte[] fetched = null;
            box.CopyMACEvent += (s, e) => copied = e.mac;
            box.FetchMACEvent += (s, e) => e.mac = fetched;
            // Items[0] is Copy and Items[1] is Paste. The first paste fetches only four bytes,
            // which this box refuses, so MAC still equals what was copied.
            box.RightClickMenu.Items[0].PerformClick();
            Assert.Equal(box.MAC, copied);
            fetched = new byte[] { 1, 2, 3, 4 };
            box.RightClickMenu.Items[1].PerformClick();
            Assert.Equal(copied, box.MAC);
            fetched = new byte[] { 6, 5, 4, 3, 2, 1 };
            box.RightClickMenu.Items[1].PerformClick();
            Assert.Equal(fetched, box.MAC);
        }
    }

    [Fact]
    public void IPv6AndHexEditorsReadTheirOwnForms()
    {
        using (IPv6TextBox ipv6 = new IPv6TextBox())
        using (HexTextBox hex = new HexTextBox())
        {
            // "::" expands to the missing zero groups. Output is always eight four-digit
            // lower-case groups.
            ipv6.IPv6String = "2001:db8::1";
            Assert.Equal("2001:0db8:0000:0000:0000:0000:0000:0001", ipv6.IPv6String);
            // A dotted IPv4 text and a text with two "::" are both refused, so the first byte is
            // still 0x20 from 2001.
            ipv6.IPv6String = "10.0.0.1";
            ipv6.IPv6String = "2001:db8::1::2";
            Assert.Equal(0x20, ipv6.IPv6[0]);

            // Length sets the number of bytes and Separator the character between groups. The
            // single digit "1" is read as 0x01, and output is padded to two upper-case digits.
            hex.Length = 3;
            hex.Separator = ':';
            hex.ValueString = "0A:ff:1";
            Assert.Equal(new byte[] { 0x0A, 0xFF, 0x01 }, hex.Value);
            // Two groups are fewer than Length 3, and "100" does not fit in a byte, so both are
            // refused.
            hex.ValueString = "0A:FF";
            hex.ValueString = "0A:FF:100";
            Assert.Equal("0A:FF:01", hex.ValueString);
        }
    }
}
