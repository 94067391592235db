/*
 * Shows hover tooltips for registered controls at a fixed offset and duration. addToolBox records
 * each control's text and hooks its mouse events. Entering a control replaces the single shared
 * ToolTip with a fresh one showing that text, and leaving hides it. Dispose unhooks every
 * registered control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

public class ExtendedToolTip : IDisposable
{
    int x;
    int y;
    int duration;
    ToolTip toolTip = new ToolTip();
    /// <summary>
    /// Maps each registered control to its text; the keys also mark which controls already carry
    /// the event handlers.
    /// </summary>
    Dictionary<Control, String> controlList = new Dictionary<Control, String>();

    public ExtendedToolTip(int x, int y, int duration_MiliSec)
    {
        this.x = x;
        this.y = y;
        this.duration = duration_MiliSec;
    }

    public void addToolBox(Control container, String msg)
    {
        // Re-registering only swaps the text, so each control keeps exactly one pair of handlers.
        if (controlList.ContainsKey(container))
        {
            controlList.Remove(container);
            controlList.Add(container, msg);
        }
        else
        {
            controlList.Add(container, msg);
            container.MouseEnter += new EventHandler(container_MouseEnter);
            container.MouseLeave += new EventHandler(container_MouseLeave);
        }
    }

    /// <summary>
    /// Uses the passed position, text and duration instead of the stored ones, and needs no
    /// registration.
    /// </summary>
    public void showToolTip(Control target, int x, int y, String text, int duration1)
    {
        if (this.toolTip != null) this.toolTip.Dispose();

        this.toolTip = new ToolTip();
        this.toolTip.IsBalloon = false; //漫畫對話框
        this.toolTip.AutomaticDelay = 0; //當內容有增減時所執行的控制
        this.toolTip.AutoPopDelay = 10000; //當內容有增減時所執行的控制
        this.toolTip.InitialDelay = 0; //滑鼠再hover幾秒以後show出tool
        this.toolTip.ReshowDelay = 0; //當內容有增減時所執行的控制
        this.toolTip.ShowAlways = true; //隱藏了target還是可以看到ToolTip,不用的話就會隨著target一起顯示
        this.toolTip.Show(text, target, x, y, duration1);
    }

    void container_MouseLeave(Object sender, EventArgs e)
    {
        if (this.toolTip != null) toolTip.RemoveAll();
    }

    void container_MouseEnter(Object sender, EventArgs e)
    {
        // The sender is always a registered control, because handlers are attached only in
        // addToolBox.
        String show = controlList[(Control)sender];

        // Disposing the previous ToolTip removes any tip still shown before the new one appears.
        if (this.toolTip != null) this.toolTip.Dispose();

        this.toolTip = new ToolTip();
        this.toolTip.IsBalloon = false; //漫畫對話框
        this.toolTip.AutomaticDelay = 0; //當內容有增減時所執行的控制
        this.toolTip.AutoPopDelay = 10000; //當內容有增減時所執行的控制
        this.toolTip.InitialDelay = 0; //滑鼠再hover幾秒以後show出tool
        this.toolTip.ReshowDelay = 0; //當內容有增減時所執行的控制
        this.toolTip.ShowAlways = true; //隱藏了target還是可以看到ToolTip,不用的話就會隨著target一起顯示
        this.toolTip.Show(show, (Control)sender, this.x, this.y, this.duration);
    }

    public void Dispose()
    {
        this.toolTip.Dispose();
        foreach (Control container in controlList.Keys)
        {
            // A newly created delegate removes the earlier subscription because delegates compare
            // equal by target and method.
            container.MouseEnter -= new EventHandler(container_MouseEnter);
            container.MouseLeave -= new EventHandler(container_MouseLeave);
        }
        controlList.Clear();
    }
}
