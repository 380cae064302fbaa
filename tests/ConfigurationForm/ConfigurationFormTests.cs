/*
 * Drives the configuration forms as a user would and checks what they hand back. Streams builds a
 * port's TxStreamConfig with count entries aliased s0, s1 and so on, sharing the 1000 line rate
 * evenly. Type enters a cell through the spread's edit mode, so the form's own edit handling runs.
 * Find fetches a control by name or, when no name is given, the single direct child of that type.
 * Results are read through GetConfig or from the CommonUseEventArgs the form raises on Apply.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrineTia;
using CommonUse;
using Configuration;
using ConfigurationForm;
using FarPoint.Win.Spread;
using Xunit;

public class ConfigurationFormTests
{
    static TxStreamConfig Streams(ushort cid, byte bid, byte pid, int count)
    {
        TxStreamConfig c = new TxStreamConfig();
        c.Init(cid, bid, pid, 0, "", "", "", "");
        c.SetToDefault(1000, new PortProperty(), new PortConfig());
        for (int i = 0; i < count; i++)
        {
            // 1000.0 / count splits the line rate evenly across the streams.
            TxEntry e = TxEntry.GenNewTxEntry(i, cid, bid, pid, 0, "", "", "", "", new PortProperty(), 1000, 1000.0 / count,
                null, null, false, null, null, false, null, null, false, 0, 0, false, 0, 0);
            e.alias = "s" + i;
            c.Entries.Add(e);
        }
        return c;
    }

    // Types into a cell the way a user does: edit mode, the editor's text, leave edit mode.
    static void Type(FpSpread spread, int row, int col, string text)
    {
        spread.ActiveSheet.SetActiveCell(row, col);
        spread.EditMode = true;
        // The editor TextBox exists only while EditMode is true. Single fails if there is none or
        // more than one.
        spread.Controls.OfType<TextBox>().Single().Text = text;
        spread.EditMode = false;
    }

    static T Find<T>(Control form, string name = null) where T : Control
    {
        // Without a name, only direct children are searched.
        return name != null ? (T)form.Controls.Find(name, true).Single() : form.Controls.OfType<T>().Single();
    }

    [Fact]
    public void BatchPageHandsBackOnlyTheRowTheUserChanged()
    {
        BSMediaTypeConfigForm form = new BSMediaTypeConfigForm();
        List<CommonUseEventArgs> events = new List<CommonUseEventArgs>();
        form.EventHandler += (s, e) => events.Add(e);
        foreach (byte pid in new byte[] { 1, 2 })
        {
            form.AddPort(new PortBase(1, 2, pid, 0, "", "", "", "P" + pid));
            MediaTypeConfig c = new MediaTypeConfig();
            c.Init(1, 2, pid, 0, "", "", "", "P" + pid);
            form.SetConfig(1, 2, pid, c);
        }
        DataGridView grid = Find<DataGridView>(form);
        // The column is found by its header text rather than by its index.
        int col = grid.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == "Link").Index;

        // Row 1 (port 2) gets a valid link value. Row 0 gets text that names no link type and is
        // not taken, so only port 2 appears in Apply.
        grid.Rows[1].Cells[col].Value = "LinkDown";
        grid.Rows[0].Cells[col].Value = "no such link";
        form.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == "Apply").PerformClick();

        CommonUseEventArgs apply = events.Single();
        Assert.Equal((int)BSMediaTypeConfigForm.EventType.Apply, apply.type);
        Assert.Equal(new byte[] { 2 }, apply.ports.Select(p => p.pid).ToArray());
        MediaTypeConfig[] configs = apply.datas as MediaTypeConfig[];
        Assert.Equal((uint)MediaTypeConfig.EnumLinkType.LinkDown, configs.Single().LinkType);
        // After Apply, CloseCheck returns true.
        Assert.True(form.CloseCheck());
    }

    [Fact]
    public void TxStreamFormHandsBackTheStreamsWithTheUsersEdit()
    {
        TxStreamConfigForm form = new TxStreamConfigForm();
        TxStreamConfig given = Streams(1, 2, 3, 2);
        form.SetPortConfig(new PortProperty(), new PortConfig());
        form.SetSpeed(1000);
        form.SetConfig(given);

        // Row 1 is the second stream, aliased s1.
        Type(Find<FpSpread>(form, "fpSpread1"), 1, TxStreamConfig.GetColIndex()[TxStreamConfig.ColType.Alias], "edited");

        TxStreamConfig back = null;
        // GetConfig fills back through the ref parameter. given still reads s1, so the edit went
        // into the form's own entries.
        form.GetConfig(ref back);
        Assert.Equal(new[] { "s0", "edited" }, back.Entries.Select(e => e.alias).ToArray());
        Assert.True(back.dirty);
        Assert.Equal("s1", given[1].alias);
    }

    [Fact]
    public void BatchStreamGridEditsTheStreamOfTheRowsPortAndApplyHandsOnEveryPort()
    {
        BSTxStreamConfigForm form = new BSTxStreamConfigForm();
        List<CommonUseEventArgs> events = new List<CommonUseEventArgs>();
        form.EventHandler += (s, e) => events.Add(e);
        foreach (byte pid in new byte[] { 1, 2 })
        {
            form.AddPort(new PortBase(1, 2, pid, 0, "", "", "", "P" + pid));
            form.SetConfig(1, 2, pid, Streams(1, 2, pid, 1));
            form.SetSpeed(1, 2, pid, 1000);
        }

        // Rows: port 1, its stream, port 2, its stream.
        Type(Find<FpSpread>(form, "cFpSpread_tx_stream"), 3, TxStreamConfig.GetColIndex()[TxStreamConfig.ColType.Alias], "edited");
        // Mono's PerformClick raises the item's Click only; a mouse click raises the bar's ItemClicked,
        // which the form handles.
        typeof(BSTxStreamConfigForm).GetMethod("toolStrip1_ItemClicked", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(form, new object[] { null, new ToolStripItemClickedEventArgs(Find<ToolStrip>(form, "toolStrip1").Items["toolStripButton_apply"]) });

        CommonUseEventArgs apply = events.Single();
        Assert.Equal((int)BSTxStreamConfigForm.EventType.Apply, apply.type);
        // Apply hands on both ports, and only port 2's stream carries the edit.
        Assert.Equal(new byte[] { 1, 2 }, apply.ports.Select(p => p.pid).ToArray());
        TxStreamConfig[] configs = (TxStreamConfig[])apply.datas;
        Assert.Equal(new[] { "s0", "edited" }, configs.Select(c => c[0].alias).ToArray());
    }
}
