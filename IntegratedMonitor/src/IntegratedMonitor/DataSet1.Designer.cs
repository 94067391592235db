using System;
using System.Data;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Xml.Serialization;
using IntegratedMonitor;
namespace IntegratedMonitor {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItem(true)]
    [System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [System.Xml.Serialization.XmlRootAttribute("DataSet1")]
    [System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class DataSet1 : DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [Serializable()]
        [System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class BMS_BIGMXDataTable : TypedTableBase<BMS_BIGMXRow> {
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            internal void InitVars() {
                this.columnTime = base.Columns["Time"];
                this.columnC1 = base.Columns["C1"];
                this.columnC2 = base.Columns["C2"];
                this.columnC3 = base.Columns["C3"];
                this.columnC4 = base.Columns["C4"];
                this.columnC5 = base.Columns["C5"];
                this.columnC6 = base.Columns["C6"];
                this.columnC7 = base.Columns["C7"];
                this.columnC8 = base.Columns["C8"];
                this.columnC9 = base.Columns["C9"];
                this.columnC10 = base.Columns["C10"];
                this.columnC11 = base.Columns["C11"];
                this.columnC12 = base.Columns["C12"];
                this.columnC13 = base.Columns["C13"];
                this.columnC14 = base.Columns["C14"];
                this.columnC15 = base.Columns["C15"];
                this.columnC16 = base.Columns["C16"];
                this.columnC17 = base.Columns["C17"];
                this.columnC18 = base.Columns["C18"];
                this.columnC19 = base.Columns["C19"];
                this.columnC20 = base.Columns["C20"];
                this.columnC21 = base.Columns["C21"];
                this.columnC22 = base.Columns["C22"];
                this.columnC23 = base.Columns["C23"];
                this.columnC24 = base.Columns["C24"];
                this.columnC25 = base.Columns["C25"];
                this.columnC26 = base.Columns["C26"];
                this.columnC27 = base.Columns["C27"];
                this.columnC28 = base.Columns["C28"];
                this.columnC29 = base.Columns["C29"];
                this.columnC30 = base.Columns["C30"];
                this.columnC31 = base.Columns["C31"];
                this.columnC32 = base.Columns["C32"];
                this.columnC33 = base.Columns["C33"];
                this.columnC34 = base.Columns["C34"];
                this.columnC35 = base.Columns["C35"];
                this.columnC36 = base.Columns["C36"];
                this.columnC37 = base.Columns["C37"];
                this.columnC38 = base.Columns["C38"];
                this.columnC39 = base.Columns["C39"];
                this.columnC40 = base.Columns["C40"];
                this.columnC41 = base.Columns["C41"];
                this.columnC42 = base.Columns["C42"];
                this.columnC43 = base.Columns["C43"];
                this.columnC44 = base.Columns["C44"];
                this.columnC45 = base.Columns["C45"];
                this.columnC46 = base.Columns["C46"];
                this.columnC47 = base.Columns["C47"];
                this.columnC48 = base.Columns["C48"];
                this.columnC49 = base.Columns["C49"];
                this.columnC50 = base.Columns["C50"];
                this.columnCOLOR1 = base.Columns["COLOR1"];
                this.columnCOLOR2 = base.Columns["COLOR2"];
                this.columnCOLOR3 = base.Columns["COLOR3"];
                this.columnCOLOR4 = base.Columns["COLOR4"];
                this.columnCOLOR5 = base.Columns["COLOR5"];
                this.columnCOLOR6 = base.Columns["COLOR6"];
                this.columnCOLOR7 = base.Columns["COLOR7"];
                this.columnCOLOR8 = base.Columns["COLOR8"];
                this.columnCOLOR9 = base.Columns["COLOR9"];
                this.columnCOLOR10 = base.Columns["COLOR10"];
                this.columnCOLOR11 = base.Columns["COLOR11"];
                this.columnCOLOR12 = base.Columns["COLOR12"];
                this.columnCOLOR13 = base.Columns["COLOR13"];
                this.columnCOLOR14 = base.Columns["COLOR14"];
                this.columnCOLOR15 = base.Columns["COLOR15"];
                this.columnCOLOR16 = base.Columns["COLOR16"];
                this.columnCOLOR17 = base.Columns["COLOR17"];
                this.columnCOLOR18 = base.Columns["COLOR18"];
                this.columnCOLOR19 = base.Columns["COLOR19"];
                this.columnCOLOR20 = base.Columns["COLOR20"];
                this.columnCOLOR21 = base.Columns["COLOR21"];
                this.columnCOLOR22 = base.Columns["COLOR22"];
                this.columnCOLOR23 = base.Columns["COLOR23"];
                this.columnCOLOR24 = base.Columns["COLOR24"];
                this.columnCOLOR25 = base.Columns["COLOR25"];
                this.columnCOLOR26 = base.Columns["COLOR26"];
                this.columnCOLOR27 = base.Columns["COLOR27"];
                this.columnCOLOR28 = base.Columns["COLOR28"];
                this.columnCOLOR29 = base.Columns["COLOR29"];
                this.columnCOLOR30 = base.Columns["COLOR30"];
                this.columnCOLOR31 = base.Columns["COLOR31"];
                this.columnCOLOR32 = base.Columns["COLOR32"];
                this.columnCOLOR33 = base.Columns["COLOR33"];
                this.columnCOLOR34 = base.Columns["COLOR34"];
                this.columnCOLOR35 = base.Columns["COLOR35"];
                this.columnCOLOR36 = base.Columns["COLOR36"];
                this.columnCOLOR37 = base.Columns["COLOR37"];
                this.columnCOLOR38 = base.Columns["COLOR38"];
                this.columnCOLOR39 = base.Columns["COLOR39"];
                this.columnCOLOR40 = base.Columns["COLOR40"];
                this.columnCOLOR41 = base.Columns["COLOR41"];
                this.columnCOLOR42 = base.Columns["COLOR42"];
                this.columnCOLOR43 = base.Columns["COLOR43"];
                this.columnCOLOR44 = base.Columns["COLOR44"];
                this.columnCOLOR45 = base.Columns["COLOR45"];
                this.columnCOLOR46 = base.Columns["COLOR46"];
                this.columnCOLOR47 = base.Columns["COLOR47"];
                this.columnCOLOR48 = base.Columns["COLOR48"];
                this.columnCOLOR49 = base.Columns["COLOR49"];
                this.columnCOLOR50 = base.Columns["COLOR50"];
                this.columnSUM = base.Columns["SUM"];
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            private void InitClass() {
                this.columnTime = new global::System.Data.DataColumn("Time", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTime);
                this.columnC1 = new global::System.Data.DataColumn("C1", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC1);
                this.columnC2 = new global::System.Data.DataColumn("C2", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC2);
                this.columnC3 = new global::System.Data.DataColumn("C3", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC3);
                this.columnC4 = new global::System.Data.DataColumn("C4", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC4);
                this.columnC5 = new global::System.Data.DataColumn("C5", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC5);
                this.columnC6 = new global::System.Data.DataColumn("C6", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC6);
                this.columnC7 = new global::System.Data.DataColumn("C7", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC7);
                this.columnC8 = new global::System.Data.DataColumn("C8", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC8);
                this.columnC9 = new global::System.Data.DataColumn("C9", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC9);
                this.columnC10 = new global::System.Data.DataColumn("C10", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC10);
                this.columnC11 = new global::System.Data.DataColumn("C11", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC11);
                this.columnC12 = new global::System.Data.DataColumn("C12", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC12);
                this.columnC13 = new global::System.Data.DataColumn("C13", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC13);
                this.columnC14 = new global::System.Data.DataColumn("C14", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC14);
                this.columnC15 = new global::System.Data.DataColumn("C15", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC15);
                this.columnC16 = new global::System.Data.DataColumn("C16", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC16);
                this.columnC17 = new global::System.Data.DataColumn("C17", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC17);
                this.columnC18 = new global::System.Data.DataColumn("C18", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC18);
                this.columnC19 = new global::System.Data.DataColumn("C19", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC19);
                this.columnC20 = new global::System.Data.DataColumn("C20", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC20);
                this.columnC21 = new global::System.Data.DataColumn("C21", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC21);
                this.columnC22 = new global::System.Data.DataColumn("C22", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC22);
                this.columnC23 = new global::System.Data.DataColumn("C23", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC23);
                this.columnC24 = new global::System.Data.DataColumn("C24", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC24);
                this.columnC25 = new global::System.Data.DataColumn("C25", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC25);
                this.columnC26 = new global::System.Data.DataColumn("C26", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC26);
                this.columnC27 = new global::System.Data.DataColumn("C27", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC27);
                this.columnC28 = new global::System.Data.DataColumn("C28", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC28);
                this.columnC29 = new global::System.Data.DataColumn("C29", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC29);
                this.columnC30 = new global::System.Data.DataColumn("C30", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC30);
                this.columnC31 = new global::System.Data.DataColumn("C31", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC31);
                this.columnC32 = new global::System.Data.DataColumn("C32", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC32);
                this.columnC33 = new global::System.Data.DataColumn("C33", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC33);
                this.columnC34 = new global::System.Data.DataColumn("C34", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC34);
                this.columnC35 = new global::System.Data.DataColumn("C35", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC35);
                this.columnC36 = new global::System.Data.DataColumn("C36", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC36);
                this.columnC37 = new global::System.Data.DataColumn("C37", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC37);
                this.columnC38 = new global::System.Data.DataColumn("C38", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC38);
                this.columnC39 = new global::System.Data.DataColumn("C39", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC39);
                this.columnC40 = new global::System.Data.DataColumn("C40", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC40);
                this.columnC41 = new global::System.Data.DataColumn("C41", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC41);
                this.columnC42 = new global::System.Data.DataColumn("C42", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC42);
                this.columnC43 = new global::System.Data.DataColumn("C43", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC43);
                this.columnC44 = new global::System.Data.DataColumn("C44", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC44);
                this.columnC45 = new global::System.Data.DataColumn("C45", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC45);
                this.columnC46 = new global::System.Data.DataColumn("C46", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC46);
                this.columnC47 = new global::System.Data.DataColumn("C47", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC47);
                this.columnC48 = new global::System.Data.DataColumn("C48", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC48);
                this.columnC49 = new global::System.Data.DataColumn("C49", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC49);
                this.columnC50 = new global::System.Data.DataColumn("C50", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnC50);
                this.columnCOLOR1 = new global::System.Data.DataColumn("COLOR1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR1);
                this.columnCOLOR2 = new global::System.Data.DataColumn("COLOR2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR2);
                this.columnCOLOR3 = new global::System.Data.DataColumn("COLOR3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR3);
                this.columnCOLOR4 = new global::System.Data.DataColumn("COLOR4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR4);
                this.columnCOLOR5 = new global::System.Data.DataColumn("COLOR5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR5);
                this.columnCOLOR6 = new global::System.Data.DataColumn("COLOR6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR6);
                this.columnCOLOR7 = new global::System.Data.DataColumn("COLOR7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR7);
                this.columnCOLOR8 = new global::System.Data.DataColumn("COLOR8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR8);
                this.columnCOLOR9 = new global::System.Data.DataColumn("COLOR9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR9);
                this.columnCOLOR10 = new global::System.Data.DataColumn("COLOR10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR10);
                this.columnCOLOR11 = new global::System.Data.DataColumn("COLOR11", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR11);
                this.columnCOLOR12 = new global::System.Data.DataColumn("COLOR12", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR12);
                this.columnCOLOR13 = new global::System.Data.DataColumn("COLOR13", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR13);
                this.columnCOLOR14 = new global::System.Data.DataColumn("COLOR14", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR14);
                this.columnCOLOR15 = new global::System.Data.DataColumn("COLOR15", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR15);
                this.columnCOLOR16 = new global::System.Data.DataColumn("COLOR16", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR16);
                this.columnCOLOR17 = new global::System.Data.DataColumn("COLOR17", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR17);
                this.columnCOLOR18 = new global::System.Data.DataColumn("COLOR18", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR18);
                this.columnCOLOR19 = new global::System.Data.DataColumn("COLOR19", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR19);
                this.columnCOLOR20 = new global::System.Data.DataColumn("COLOR20", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR20);
                this.columnCOLOR21 = new global::System.Data.DataColumn("COLOR21", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR21);
                this.columnCOLOR22 = new global::System.Data.DataColumn("COLOR22", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR22);
                this.columnCOLOR23 = new global::System.Data.DataColumn("COLOR23", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR23);
                this.columnCOLOR24 = new global::System.Data.DataColumn("COLOR24", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR24);
                this.columnCOLOR25 = new global::System.Data.DataColumn("COLOR25", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR25);
                this.columnCOLOR26 = new global::System.Data.DataColumn("COLOR26", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR26);
                this.columnCOLOR27 = new global::System.Data.DataColumn("COLOR27", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR27);
                this.columnCOLOR28 = new global::System.Data.DataColumn("COLOR28", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR28);
                this.columnCOLOR29 = new global::System.Data.DataColumn("COLOR29", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR29);
                this.columnCOLOR30 = new global::System.Data.DataColumn("COLOR30", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR30);
                this.columnCOLOR31 = new global::System.Data.DataColumn("COLOR31", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR31);
                this.columnCOLOR32 = new global::System.Data.DataColumn("COLOR32", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR32);
                this.columnCOLOR33 = new global::System.Data.DataColumn("COLOR33", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR33);
                this.columnCOLOR34 = new global::System.Data.DataColumn("COLOR34", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR34);
                this.columnCOLOR35 = new global::System.Data.DataColumn("COLOR35", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR35);
                this.columnCOLOR36 = new global::System.Data.DataColumn("COLOR36", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR36);
                this.columnCOLOR37 = new global::System.Data.DataColumn("COLOR37", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR37);
                this.columnCOLOR38 = new global::System.Data.DataColumn("COLOR38", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR38);
                this.columnCOLOR39 = new global::System.Data.DataColumn("COLOR39", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR39);
                this.columnCOLOR40 = new global::System.Data.DataColumn("COLOR40", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR40);
                this.columnCOLOR41 = new global::System.Data.DataColumn("COLOR41", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR41);
                this.columnCOLOR42 = new global::System.Data.DataColumn("COLOR42", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR42);
                this.columnCOLOR43 = new global::System.Data.DataColumn("COLOR43", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR43);
                this.columnCOLOR44 = new global::System.Data.DataColumn("COLOR44", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR44);
                this.columnCOLOR45 = new global::System.Data.DataColumn("COLOR45", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR45);
                this.columnCOLOR46 = new global::System.Data.DataColumn("COLOR46", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR46);
                this.columnCOLOR47 = new global::System.Data.DataColumn("COLOR47", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR47);
                this.columnCOLOR48 = new global::System.Data.DataColumn("COLOR48", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR48);
                this.columnCOLOR49 = new global::System.Data.DataColumn("COLOR49", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR49);
                this.columnCOLOR50 = new global::System.Data.DataColumn("COLOR50", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOLOR50);
                this.columnSUM = new global::System.Data.DataColumn("SUM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUM);
                this.columnC5.Caption = "C1";
                this.columnC6.Caption = "C2";
                this.columnC7.Caption = "C3";
                this.columnC8.Caption = "C4";
                this.columnC11.Caption = "C1";
                this.columnC12.Caption = "C2";
                this.columnC13.Caption = "C3";
                this.columnC14.Caption = "C1";
                this.columnC15.Caption = "C2";
                this.columnC16.Caption = "C3";
                this.columnC17.Caption = "C4";
                this.columnC18.Caption = "C9";
                this.columnC19.Caption = "C10";
                this.columnC20.Caption = "1";
                this.columnC21.Caption = "2";
                this.columnC22.Caption = "3";
                this.columnC23.Caption = "4";
                this.columnC24.Caption = "C1";
                this.columnC25.Caption = "C2";
                this.columnC26.Caption = "C3";
                this.columnC27.Caption = "C4";
                this.columnC28.Caption = "9";
                this.columnC29.Caption = "10";
                this.columnC30.Caption = "C1";
                this.columnC31.Caption = "C2";
                this.columnC32.Caption = "C3";
                this.columnC33.Caption = "C1";
                this.columnC34.Caption = "C2";
                this.columnC35.Caption = "C3";
                this.columnC36.Caption = "C4";
                this.columnC37.Caption = "C9";
                this.columnC38.Caption = "C10";
                this.columnC39.Caption = "20";
                this.columnC40.Caption = "2";
                this.columnC41.Caption = "3";
                this.columnC42.Caption = "4";
                this.columnC43.Caption = "C1";
                this.columnC44.Caption = "C2";
                this.columnC45.Caption = "C3";
                this.columnC46.Caption = "C4";
                this.columnC47.Caption = "9";
                this.columnC48.Caption = "10";
                this.columnC49.Caption = "C1";
                this.columnCOLOR1.Caption = "C1";
                this.columnCOLOR2.Caption = "C2";
                this.columnCOLOR3.Caption = "C3";
                this.columnCOLOR4.Caption = "C4";
                this.columnCOLOR5.Caption = "C1";
                this.columnCOLOR6.Caption = "C2";
                this.columnCOLOR7.Caption = "C3";
                this.columnCOLOR8.Caption = "C4";
                this.columnCOLOR9.Caption = "C9";
                this.columnCOLOR10.Caption = "C10";
                this.columnCOLOR11.Caption = "C1";
                this.columnCOLOR12.Caption = "C2";
                this.columnCOLOR13.Caption = "C3";
                this.columnCOLOR14.Caption = "C1";
                this.columnCOLOR15.Caption = "C2";
                this.columnCOLOR16.Caption = "C3";
                this.columnCOLOR17.Caption = "C4";
                this.columnCOLOR18.Caption = "C9";
                this.columnCOLOR19.Caption = "C10";
                this.columnCOLOR20.Caption = "1";
                this.columnCOLOR21.Caption = "2";
                this.columnCOLOR22.Caption = "3";
                this.columnCOLOR23.Caption = "4";
                this.columnCOLOR24.Caption = "C1";
                this.columnCOLOR25.Caption = "C2";
                this.columnCOLOR26.Caption = "C3";
                this.columnCOLOR27.Caption = "C4";
                this.columnCOLOR28.Caption = "9";
                this.columnCOLOR29.Caption = "10";
                this.columnCOLOR30.Caption = "C1";
                this.columnCOLOR31.Caption = "C2";
                this.columnCOLOR32.Caption = "C3";
                this.columnCOLOR33.Caption = "C1";
                this.columnCOLOR34.Caption = "C2";
                this.columnCOLOR35.Caption = "C3";
                this.columnCOLOR36.Caption = "C4";
                this.columnCOLOR37.Caption = "C9";
                this.columnCOLOR38.Caption = "C10";
                this.columnCOLOR39.Caption = "20";
                this.columnCOLOR40.Caption = "2";
                this.columnCOLOR41.Caption = "3";
                this.columnCOLOR42.Caption = "4";
                this.columnCOLOR43.Caption = "C1";
                this.columnCOLOR44.Caption = "C2";
                this.columnCOLOR45.Caption = "C3";
                this.columnCOLOR46.Caption = "C4";
                this.columnCOLOR47.Caption = "9";
                this.columnCOLOR48.Caption = "10";
                this.columnCOLOR49.Caption = "C1";
                this.columnCOLOR50.Caption = "C50";
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public BMS_BIGMXRow NewBMS_BIGMXRow() {
                return ((BMS_BIGMXRow)(this.NewRow()));
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new BMS_BIGMXRow(builder);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override System.Type GetRowType() {
                return typeof(BMS_BIGMXRow);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.BMS_BIGMXRowChanged != null)) {
                    this.BMS_BIGMXRowChanged(this, new BMS_BIGMXRowChangeEvent(((BMS_BIGMXRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.BMS_BIGMXRowChanging != null)) {
                    this.BMS_BIGMXRowChanging(this, new BMS_BIGMXRowChangeEvent(((BMS_BIGMXRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.BMS_BIGMXRowDeleted != null)) {
                    this.BMS_BIGMXRowDeleted(this, new BMS_BIGMXRowChangeEvent(((BMS_BIGMXRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.BMS_BIGMXRowDeleting != null)) {
                    this.BMS_BIGMXRowDeleting(this, new BMS_BIGMXRowChangeEvent(((BMS_BIGMXRow)(e.Row)), e.Action));
                }
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public void RemoveBMS_BIGMXRow(BMS_BIGMXRow row) {
                this.Rows.Remove(row);
            }
        }
    }
}
#pragma warning restore 1591
