// Stand-in for the enums of System.Windows.Forms.DataVisualization.Charting (mono's assembly fails
// once a ChartArea is added): only the values IntegratedMonitor's panels use.
using System;

namespace System.Windows.Forms.DataVisualization.Charting
{
    [Flags]
    public enum AntiAliasingStyles { None = 0, Text = 1, Graphics = 2, All = 3 }
    public enum TextAntiAliasingQuality { Normal, High }
    public enum Docking { Top }
    public enum SeriesChartType { Column, FastLine }
    public enum ChartDashStyle { NotSet, DashDot, Dot, Solid }
    public enum ScrollBarButtonStyles { SmallScroll }
    public enum AxisName { X, Y }
}
