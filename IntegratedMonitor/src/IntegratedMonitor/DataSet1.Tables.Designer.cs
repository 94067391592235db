// The rest of the typed DataSet in DataSet1.Designer.cs (same generated style): the DataSet's
// constructor and tables, the rest of BMS_BIGMX and the MCS_CHART table P_Report fills.
#pragma warning disable 1591
namespace IntegratedMonitor {
    
    
    public partial class DataSet1 {
        
        private BMS_BIGMXDataTable tableBMS_BIGMX;
        
        private MCS_CHARTDataTable tableMCS_CHART;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public DataSet1() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public BMS_BIGMXDataTable BMS_BIGMX {
            get {
                return this.tableBMS_BIGMX;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public MCS_CHARTDataTable MCS_CHART {
            get {
                return this.tableMCS_CHART;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitClass() {
            this.DataSetName = "DataSet1";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/DataSet1.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableBMS_BIGMX = new BMS_BIGMXDataTable();
            base.Tables.Add(this.tableBMS_BIGMX);
            this.tableMCS_CHART = new MCS_CHARTDataTable();
            base.Tables.Add(this.tableMCS_CHART);
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public delegate void BMS_BIGMXRowChangeEventHandler(object sender, BMS_BIGMXRowChangeEvent e);
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public delegate void MCS_CHARTRowChangeEventHandler(object sender, MCS_CHARTRowChangeEvent e);
        
        public partial class BMS_BIGMXDataTable {
            
            private global::System.Data.DataColumn columnTime;
            private global::System.Data.DataColumn columnC1;
            private global::System.Data.DataColumn columnC2;
            private global::System.Data.DataColumn columnC3;
            private global::System.Data.DataColumn columnC4;
            private global::System.Data.DataColumn columnC5;
            private global::System.Data.DataColumn columnC6;
            private global::System.Data.DataColumn columnC7;
            private global::System.Data.DataColumn columnC8;
            private global::System.Data.DataColumn columnC9;
            private global::System.Data.DataColumn columnC10;
            private global::System.Data.DataColumn columnC11;
            private global::System.Data.DataColumn columnC12;
            private global::System.Data.DataColumn columnC13;
            private global::System.Data.DataColumn columnC14;
            private global::System.Data.DataColumn columnC15;
            private global::System.Data.DataColumn columnC16;
            private global::System.Data.DataColumn columnC17;
            private global::System.Data.DataColumn columnC18;
            private global::System.Data.DataColumn columnC19;
            private global::System.Data.DataColumn columnC20;
            private global::System.Data.DataColumn columnC21;
            private global::System.Data.DataColumn columnC22;
            private global::System.Data.DataColumn columnC23;
            private global::System.Data.DataColumn columnC24;
            private global::System.Data.DataColumn columnC25;
            private global::System.Data.DataColumn columnC26;
            private global::System.Data.DataColumn columnC27;
            private global::System.Data.DataColumn columnC28;
            private global::System.Data.DataColumn columnC29;
            private global::System.Data.DataColumn columnC30;
            private global::System.Data.DataColumn columnC31;
            private global::System.Data.DataColumn columnC32;
            private global::System.Data.DataColumn columnC33;
            private global::System.Data.DataColumn columnC34;
            private global::System.Data.DataColumn columnC35;
            private global::System.Data.DataColumn columnC36;
            private global::System.Data.DataColumn columnC37;
            private global::System.Data.DataColumn columnC38;
            private global::System.Data.DataColumn columnC39;
            private global::System.Data.DataColumn columnC40;
            private global::System.Data.DataColumn columnC41;
            private global::System.Data.DataColumn columnC42;
            private global::System.Data.DataColumn columnC43;
            private global::System.Data.DataColumn columnC44;
            private global::System.Data.DataColumn columnC45;
            private global::System.Data.DataColumn columnC46;
            private global::System.Data.DataColumn columnC47;
            private global::System.Data.DataColumn columnC48;
            private global::System.Data.DataColumn columnC49;
            private global::System.Data.DataColumn columnC50;
            private global::System.Data.DataColumn columnCOLOR1;
            private global::System.Data.DataColumn columnCOLOR2;
            private global::System.Data.DataColumn columnCOLOR3;
            private global::System.Data.DataColumn columnCOLOR4;
            private global::System.Data.DataColumn columnCOLOR5;
            private global::System.Data.DataColumn columnCOLOR6;
            private global::System.Data.DataColumn columnCOLOR7;
            private global::System.Data.DataColumn columnCOLOR8;
            private global::System.Data.DataColumn columnCOLOR9;
            private global::System.Data.DataColumn columnCOLOR10;
            private global::System.Data.DataColumn columnCOLOR11;
            private global::System.Data.DataColumn columnCOLOR12;
            private global::System.Data.DataColumn columnCOLOR13;
            private global::System.Data.DataColumn columnCOLOR14;
            private global::System.Data.DataColumn columnCOLOR15;
            private global::System.Data.DataColumn columnCOLOR16;
            private global::System.Data.DataColumn columnCOLOR17;
            private global::System.Data.DataColumn columnCOLOR18;
            private global::System.Data.DataColumn columnCOLOR19;
            private global::System.Data.DataColumn columnCOLOR20;
            private global::System.Data.DataColumn columnCOLOR21;
            private global::System.Data.DataColumn columnCOLOR22;
            private global::System.Data.DataColumn columnCOLOR23;
            private global::System.Data.DataColumn columnCOLOR24;
            private global::System.Data.DataColumn columnCOLOR25;
            private global::System.Data.DataColumn columnCOLOR26;
            private global::System.Data.DataColumn columnCOLOR27;
            private global::System.Data.DataColumn columnCOLOR28;
            private global::System.Data.DataColumn columnCOLOR29;
            private global::System.Data.DataColumn columnCOLOR30;
            private global::System.Data.DataColumn columnCOLOR31;
            private global::System.Data.DataColumn columnCOLOR32;
            private global::System.Data.DataColumn columnCOLOR33;
            private global::System.Data.DataColumn columnCOLOR34;
            private global::System.Data.DataColumn columnCOLOR35;
            private global::System.Data.DataColumn columnCOLOR36;
            private global::System.Data.DataColumn columnCOLOR37;
            private global::System.Data.DataColumn columnCOLOR38;
            private global::System.Data.DataColumn columnCOLOR39;
            private global::System.Data.DataColumn columnCOLOR40;
            private global::System.Data.DataColumn columnCOLOR41;
            private global::System.Data.DataColumn columnCOLOR42;
            private global::System.Data.DataColumn columnCOLOR43;
            private global::System.Data.DataColumn columnCOLOR44;
            private global::System.Data.DataColumn columnCOLOR45;
            private global::System.Data.DataColumn columnCOLOR46;
            private global::System.Data.DataColumn columnCOLOR47;
            private global::System.Data.DataColumn columnCOLOR48;
            private global::System.Data.DataColumn columnCOLOR49;
            private global::System.Data.DataColumn columnCOLOR50;
            private global::System.Data.DataColumn columnSUM;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public BMS_BIGMXDataTable() {
                this.TableName = "BMS_BIGMX";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event BMS_BIGMXRowChangeEventHandler BMS_BIGMXRowChanging;
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event BMS_BIGMXRowChangeEventHandler BMS_BIGMXRowChanged;
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event BMS_BIGMXRowChangeEventHandler BMS_BIGMXRowDeleting;
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event BMS_BIGMXRowChangeEventHandler BMS_BIGMXRowDeleted;
            
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class MCS_CHARTDataTable : global::System.Data.TypedTableBase<MCS_CHARTRow> {
            
            private global::System.Data.DataColumn columnMode;
            private global::System.Data.DataColumn columnMethod;
            private global::System.Data.DataColumn columnPulse;
            private global::System.Data.DataColumn columnSetTime;
            private global::System.Data.DataColumn columnElapsed;
            private global::System.Data.DataColumn columnSetV;
            private global::System.Data.DataColumn columnMaxV;
            private global::System.Data.DataColumn columnMinV;
            private global::System.Data.DataColumn columnSetA;
            private global::System.Data.DataColumn columnAH;
            private global::System.Data.DataColumn columnTemp;
            private global::System.Data.DataColumn columnTotalTime;
            private global::System.Data.DataColumn columnPercent;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public MCS_CHARTDataTable() {
                this.TableName = "MCS_CHART";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            private void InitClass() {
                this.columnMode = new global::System.Data.DataColumn("Mode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMode);
                this.columnMethod = new global::System.Data.DataColumn("Method", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMethod);
                this.columnPulse = new global::System.Data.DataColumn("Pulse", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPulse);
                this.columnSetTime = new global::System.Data.DataColumn("SetTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSetTime);
                this.columnElapsed = new global::System.Data.DataColumn("Elapsed", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnElapsed);
                this.columnSetV = new global::System.Data.DataColumn("SetV", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSetV);
                this.columnMaxV = new global::System.Data.DataColumn("MaxV", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxV);
                this.columnMinV = new global::System.Data.DataColumn("MinV", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMinV);
                this.columnSetA = new global::System.Data.DataColumn("SetA", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSetA);
                this.columnAH = new global::System.Data.DataColumn("AH", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAH);
                this.columnTemp = new global::System.Data.DataColumn("Temp", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTemp);
                this.columnTotalTime = new global::System.Data.DataColumn("TotalTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTotalTime);
                this.columnPercent = new global::System.Data.DataColumn("Percent", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPercent);
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event MCS_CHARTRowChangeEventHandler MCS_CHARTRowChanging;
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event MCS_CHARTRowChangeEventHandler MCS_CHARTRowChanged;
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event MCS_CHARTRowChangeEventHandler MCS_CHARTRowDeleting;
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public event MCS_CHARTRowChangeEventHandler MCS_CHARTRowDeleted;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MCS_CHARTRow(builder);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(MCS_CHARTRow);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.MCS_CHARTRowChanged != null)) {
                    this.MCS_CHARTRowChanged(this, new MCS_CHARTRowChangeEvent(((MCS_CHARTRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.MCS_CHARTRowChanging != null)) {
                    this.MCS_CHARTRowChanging(this, new MCS_CHARTRowChangeEvent(((MCS_CHARTRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.MCS_CHARTRowDeleted != null)) {
                    this.MCS_CHARTRowDeleted(this, new MCS_CHARTRowChangeEvent(((MCS_CHARTRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.MCS_CHARTRowDeleting != null)) {
                    this.MCS_CHARTRowDeleting(this, new MCS_CHARTRowChangeEvent(((MCS_CHARTRow)(e.Row)), e.Action));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class BMS_BIGMXRow : global::System.Data.DataRow {
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            internal BMS_BIGMXRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public class BMS_BIGMXRowChangeEvent : global::System.EventArgs {
            
            private BMS_BIGMXRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public BMS_BIGMXRowChangeEvent(BMS_BIGMXRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public BMS_BIGMXRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class MCS_CHARTRow : global::System.Data.DataRow {
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            internal MCS_CHARTRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public class MCS_CHARTRowChangeEvent : global::System.EventArgs {
            
            private MCS_CHARTRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public MCS_CHARTRowChangeEvent(MCS_CHARTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public MCS_CHARTRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}
#pragma warning restore 1591
