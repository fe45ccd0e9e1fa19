namespace DBHelper.sysdataDataSetTableAdapters {
    
    
    public partial class goodsinfoTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        ///Insert a new row into the data source.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(string id, System.Nullable<int> lbid, string spmc, string jm, string dw, string ggxh, string ys, System.Nullable<decimal> jj, System.Nullable<decimal> sj, System.Nullable<int> zdkc, bool tjsp, string sccs, string bz, System.Nullable<int> kc, System.Nullable<decimal> scjj, string bzq, System.Nullable<decimal> cbj, System.Nullable<int> cgpl, System.Nullable<int> xspl, System.Nullable<int> zhghs, bool jy, bool tssp, System.Nullable<decimal> jf, bool zp, System.Nullable<decimal> sxjf, System.Nullable<int> zpck, System.Nullable<decimal> zk, System.Nullable<decimal> hytj, System.Nullable<decimal> tj, string jzrq, string tm, System.Nullable<int> kcsp, System.Nullable<int> tclb, System.Nullable<decimal> tc, bool dxdz, System.Nullable<int> dzdasy) {
            if ((id == null)) {
                throw new global::System.ArgumentNullException("id");
            }
            else {
                this.Adapter.InsertCommand.Parameters[0].Value = ((string)(id));
            }
            if ((lbid.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[1].Value = ((int)(lbid.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[1].Value = ((object)(global::System.DBNull.Value));
            }
            if ((spmc == null)) {
                this.Adapter.InsertCommand.Parameters[2].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[2].Value = ((string)(spmc));
            }
            if ((jm == null)) {
                this.Adapter.InsertCommand.Parameters[3].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[3].Value = ((string)(jm));
            }
            if ((dw == null)) {
                this.Adapter.InsertCommand.Parameters[4].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[4].Value = ((string)(dw));
            }
            if ((ggxh == null)) {
                this.Adapter.InsertCommand.Parameters[5].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[5].Value = ((string)(ggxh));
            }
            if ((ys == null)) {
                this.Adapter.InsertCommand.Parameters[6].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[6].Value = ((string)(ys));
            }
            if ((jj.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[7].Value = ((decimal)(jj.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[7].Value = ((object)(global::System.DBNull.Value));
            }
            if ((sj.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[8].Value = ((decimal)(sj.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[8].Value = ((object)(global::System.DBNull.Value));
            }
            if ((zdkc.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[9].Value = ((int)(zdkc.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[9].Value = ((object)(global::System.DBNull.Value));
            }
            this.Adapter.InsertCommand.Parameters[10].Value = ((object)(tjsp));
            if ((sccs == null)) {
                this.Adapter.InsertCommand.Parameters[11].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[11].Value = ((string)(sccs));
            }
            if ((bz == null)) {
                this.Adapter.InsertCommand.Parameters[12].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[12].Value = ((string)(bz));
            }
            if ((kc.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[13].Value = ((int)(kc.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[13].Value = ((object)(global::System.DBNull.Value));
            }
            if ((scjj.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[14].Value = ((decimal)(scjj.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[14].Value = ((object)(global::System.DBNull.Value));
            }
            if ((bzq == null)) {
                this.Adapter.InsertCommand.Parameters[15].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[15].Value = ((string)(bzq));
            }
            if ((cbj.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[16].Value = ((decimal)(cbj.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[16].Value = ((object)(global::System.DBNull.Value));
            }
            if ((cgpl.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[17].Value = ((int)(cgpl.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[17].Value = ((object)(global::System.DBNull.Value));
            }
            if ((xspl.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[18].Value = ((int)(xspl.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[18].Value = ((object)(global::System.DBNull.Value));
            }
            if ((zhghs.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[19].Value = ((int)(zhghs.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[19].Value = ((object)(global::System.DBNull.Value));
            }
            this.Adapter.InsertCommand.Parameters[20].Value = ((object)(jy));
            this.Adapter.InsertCommand.Parameters[21].Value = ((object)(tssp));
            if ((jf.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[22].Value = ((decimal)(jf.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[22].Value = ((object)(global::System.DBNull.Value));
            }
            this.Adapter.InsertCommand.Parameters[23].Value = ((object)(zp));
            if ((sxjf.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[24].Value = ((decimal)(sxjf.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[24].Value = ((object)(global::System.DBNull.Value));
            }
            if ((zpck.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[25].Value = ((int)(zpck.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[25].Value = ((object)(global::System.DBNull.Value));
            }
            if ((zk.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[26].Value = ((decimal)(zk.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[26].Value = ((object)(global::System.DBNull.Value));
            }
            if ((hytj.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[27].Value = ((decimal)(hytj.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[27].Value = ((object)(global::System.DBNull.Value));
            }
            if ((tj.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[28].Value = ((decimal)(tj.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[28].Value = ((object)(global::System.DBNull.Value));
            }
            if ((jzrq == null)) {
                this.Adapter.InsertCommand.Parameters[29].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[29].Value = ((string)(jzrq));
            }
            if ((tm == null)) {
                this.Adapter.InsertCommand.Parameters[30].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[30].Value = ((string)(tm));
            }
            if ((kcsp.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[31].Value = ((int)(kcsp.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[31].Value = ((object)(global::System.DBNull.Value));
            }
            if ((tclb.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[32].Value = ((int)(tclb.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[32].Value = ((object)(global::System.DBNull.Value));
            }
            if ((tc.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[33].Value = ((decimal)(tc.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[33].Value = ((object)(global::System.DBNull.Value));
            }
            this.Adapter.InsertCommand.Parameters[34].Value = ((object)(dxdz));
            if ((dzdasy.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[35].Value = ((int)(dzdasy.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[35].Value = ((object)(global::System.DBNull.Value));
            }
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            if (((this.Adapter.InsertCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.InsertCommand.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
            return returnValue;
        }
        
        /// <summary>
        ///Update rows in top-down order.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(string id, System.Nullable<int> lbid, string spmc, string jm, string dw, string ggxh, string ys, System.Nullable<decimal> jj, System.Nullable<decimal> sj, System.Nullable<int> zdkc, bool tjsp, string sccs, string bz, System.Nullable<int> kc, System.Nullable<decimal> scjj, string bzq, System.Nullable<decimal> cbj, System.Nullable<int> cgpl, System.Nullable<int> xspl, System.Nullable<int> zhghs, bool jy, bool tssp, System.Nullable<decimal> jf, bool zp, System.Nullable<decimal> sxjf, System.Nullable<int> zpck, System.Nullable<decimal> zk, System.Nullable<decimal> hytj, System.Nullable<decimal> tj, string jzrq, string tm, System.Nullable<int> kcsp, System.Nullable<int> tclb, System.Nullable<decimal> tc, bool dxdz, System.Nullable<int> dzdasy, string Original_id, System.Nullable<int> Original_lbid, string Original_spmc, string Original_jm, string Original_dw, string Original_ggxh, string Original_ys, System.Nullable<decimal> Original_jj, System.Nullable<decimal> Original_sj, System.Nullable<int> Original_zdkc, bool Original_tjsp, string Original_sccs, string Original_bz, System.Nullable<int> Original_kc, System.Nullable<decimal> Original_scjj, string Original_bzq, System.Nullable<decimal> Original_cbj, System.Nullable<int> Original_cgpl, System.Nullable<int> Original_xspl, System.Nullable<int> Original_zhghs, bool Original_jy, bool Original_tssp, System.Nullable<decimal> Original_jf, bool Original_zp, System.Nullable<decimal> Original_sxjf, System.Nullable<int> Original_zpck, System.Nullable<decimal> Original_zk, System.Nullable<decimal> Original_hytj, System.Nullable<decimal> Original_tj, string Original_jzrq, string Original_tm, System.Nullable<int> Original_kcsp, System.Nullable<int> Original_tclb, System.Nullable<decimal> Original_tc, bool Original_dxdz, System.Nullable<int> Original_dzdasy) {
            if ((id == null)) {
                throw new global::System.ArgumentNullException("id");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[0].Value = ((string)(id));
            }
            if ((lbid.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[1].Value = ((int)(lbid.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[1].Value = ((object)(global::System.DBNull.Value));
            }
            if ((spmc == null)) {
                this.Adapter.UpdateCommand.Parameters[2].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[2].Value = ((string)(spmc));
            }
            if ((jm == null)) {
                this.Adapter.UpdateCommand.Parameters[3].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[3].Value = ((string)(jm));
            }
            if ((dw == null)) {
                this.Adapter.UpdateCommand.Parameters[4].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[4].Value = ((string)(dw));
            }
            if ((ggxh == null)) {
                this.Adapter.UpdateCommand.Parameters[5].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[5].Value = ((string)(ggxh));
            }
            if ((ys == null)) {
                this.Adapter.UpdateCommand.Parameters[6].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[6].Value = ((string)(ys));
            }
            if ((jj.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[7].Value = ((decimal)(jj.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[7].Value = ((object)(global::System.DBNull.Value));
            }
            if ((sj.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[8].Value = ((decimal)(sj.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[8].Value = ((object)(global::System.DBNull.Value));
            }
            if ((zdkc.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[9].Value = ((int)(zdkc.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[9].Value = ((object)(global::System.DBNull.Value));
            }
            this.Adapter.UpdateCommand.Parameters[10].Value = ((object)(tjsp));
            if ((sccs == null)) {
                this.Adapter.UpdateCommand.Parameters[11].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[11].Value = ((string)(sccs));
            }
            if ((bz == null)) {
                this.Adapter.UpdateCommand.Parameters[12].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[12].Value = ((string)(bz));
            }
            if ((kc.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[13].Value = ((int)(kc.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[13].Value = ((object)(global::System.DBNull.Value));
            }
            if ((scjj.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[14].Value = ((decimal)(scjj.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[14].Value = ((object)(global::System.DBNull.Value));
            }
            if ((bzq == null)) {
                this.Adapter.UpdateCommand.Parameters[15].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[15].Value = ((string)(bzq));
            }
            if ((cbj.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[16].Value = ((decimal)(cbj.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[16].Value = ((object)(global::System.DBNull.Value));
            }
            if ((cgpl.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[17].Value = ((int)(cgpl.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[17].Value = ((object)(global::System.DBNull.Value));
            }
            if ((xspl.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[18].Value = ((int)(xspl.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[18].Value = ((object)(global::System.DBNull.Value));
            }
            if ((zhghs.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[19].Value = ((int)(zhghs.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[19].Value = ((object)(global::System.DBNull.Value));
            }
            this.Adapter.UpdateCommand.Parameters[20].Value = ((object)(jy));
            this.Adapter.UpdateCommand.Parameters[21].Value = ((object)(tssp));
            if ((jf.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[22].Value = ((decimal)(jf.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[22].Value = ((object)(global::System.DBNull.Value));
            }
            this.Adapter.UpdateCommand.Parameters[23].Value = ((object)(zp));
            if ((sxjf.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[24].Value = ((decimal)(sxjf.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[24].Value = ((object)(global::System.DBNull.Value));
            }
            if ((zpck.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[25].Value = ((int)(zpck.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[25].Value = ((object)(global::System.DBNull.Value));
            }
            if ((zk.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[26].Value = ((decimal)(zk.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[26].Value = ((object)(global::System.DBNull.Value));
            }
            if ((hytj.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[27].Value = ((decimal)(hytj.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[27].Value = ((object)(global::System.DBNull.Value));
            }
            if ((tj.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[28].Value = ((decimal)(tj.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[28].Value = ((object)(global::System.DBNull.Value));
            }
            if ((jzrq == null)) {
                this.Adapter.UpdateCommand.Parameters[29].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[29].Value = ((string)(jzrq));
            }
            if ((tm == null)) {
                this.Adapter.UpdateCommand.Parameters[30].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[30].Value = ((string)(tm));
            }
            if ((kcsp.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[31].Value = ((int)(kcsp.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[31].Value = ((object)(global::System.DBNull.Value));
            }
            if ((tclb.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[32].Value = ((int)(tclb.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[32].Value = ((object)(global::System.DBNull.Value));
            }
            if ((tc.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[33].Value = ((decimal)(tc.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[33].Value = ((object)(global::System.DBNull.Value));
            }
            this.Adapter.UpdateCommand.Parameters[34].Value = ((object)(dxdz));
            if ((dzdasy.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[35].Value = ((int)(dzdasy.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[35].Value = ((object)(global::System.DBNull.Value));
            }
            if ((Original_id == null)) {
                throw new global::System.ArgumentNullException("Original_id");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[36].Value = ((string)(Original_id));
            }
            if ((Original_lbid.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[37].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[38].Value = ((int)(Original_lbid.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[37].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[38].Value = ((object)(global::System.DBNull.Value));
            }
            if ((Original_spmc == null)) {
                this.Adapter.UpdateCommand.Parameters[39].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[40].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[39].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[40].Value = ((string)(Original_spmc));
            }
            if ((Original_jm == null)) {
                this.Adapter.UpdateCommand.Parameters[41].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[42].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[41].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[42].Value = ((string)(Original_jm));
            }
            if ((Original_dw == null)) {
                this.Adapter.UpdateCommand.Parameters[43].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[44].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[43].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[44].Value = ((string)(Original_dw));
            }
            if ((Original_ggxh == null)) {
                this.Adapter.UpdateCommand.Parameters[45].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[46].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[45].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[46].Value = ((string)(Original_ggxh));
            }
            if ((Original_ys == null)) {
                this.Adapter.UpdateCommand.Parameters[47].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[48].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[47].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[48].Value = ((string)(Original_ys));
            }
            if ((Original_jj.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[49].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[50].Value = ((decimal)(Original_jj.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[49].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[50].Value = ((object)(global::System.DBNull.Value));
            }
            if ((Original_sj.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[51].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[52].Value = ((decimal)(Original_sj.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[51].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[52].Value = ((object)(global::System.DBNull.Value));
            }
            if ((Original_zdkc.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[53].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[54].Value = ((int)(Original_zdkc.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[53].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[54].Value = ((object)(global::System.DBNull.Value));
            }
            this.Adapter.UpdateCommand.Parameters[55].Value = ((object)(0));
            this.Adapter.UpdateCommand.Parameters[56].Value = ((object)(Original_tjsp));
            if ((Original_sccs == null)) {
                this.Adapter.UpdateCommand.Parameters[57].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[58].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[57].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[58].Value = ((string)(Original_sccs));
            }
            if ((Original_bz == null)) {
                this.Adapter.UpdateCommand.Parameters[59].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[60].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[59].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[60].Value = ((string)(Original_bz));
            }
            if ((Original_kc.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[61].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[62].Value = ((int)(Original_kc.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[61].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[62].Value = ((object)(global::System.DBNull.Value));
            }
            if ((Original_scjj.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[63].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[64].Value = ((decimal)(Original_scjj.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[63].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[64].Value = ((object)(global::System.DBNull.Value));
            }
            if ((Original_bzq == null)) {
                this.Adapter.UpdateCommand.Parameters[65].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[66].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[65].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[66].Value = ((string)(Original_bzq));
            }
            if ((Original_cbj.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[67].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[68].Value = ((decimal)(Original_cbj.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[67].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[68].Value = ((object)(global::System.DBNull.Value));
            }
            if ((Original_cgpl.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[69].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[70].Value = ((int)(Original_cgpl.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[69].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[70].Value = ((object)(global::System.DBNull.Value));
            }
            if ((Original_xspl.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[71].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[72].Value = ((int)(Original_xspl.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[71].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[72].Value = ((object)(global::System.DBNull.Value));
            }
            if ((Original_zhghs.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[73].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[74].Value = ((int)(Original_zhghs.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[73].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[74].Value = ((object)(global::System.DBNull.Value));
            }
            this.Adapter.UpdateCommand.Parameters[75].Value = ((object)(0));
            this.Adapter.UpdateCommand.Parameters[76].Value = ((object)(Original_jy));
            this.Adapter.UpdateCommand.Parameters[77].Value = ((object)(0));
            this.Adapter.UpdateCommand.Parameters[78].Value = ((object)(Original_tssp));
            if ((Original_jf.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[79].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[80].Value = ((decimal)(Original_jf.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[79].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[80].Value = ((object)(global::System.DBNull.Value));
            }
            this.Adapter.UpdateCommand.Parameters[81].Value = ((object)(0));
            this.Adapter.UpdateCommand.Parameters[82].Value = ((object)(Original_zp));
            if ((Original_sxjf.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[83].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[84].Value = ((decimal)(Original_sxjf.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[83].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[84].Value = ((object)(global::System.DBNull.Value));
            }
            if ((Original_zpck.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[85].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[86].Value = ((int)(Original_zpck.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[85].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[86].Value = ((object)(global::System.DBNull.Value));
            }
            if ((Original_zk.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[87].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[88].Value = ((decimal)(Original_zk.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[87].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[88].Value = ((object)(global::System.DBNull.Value));
            }
            if ((Original_hytj.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[89].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[90].Value = ((decimal)(Original_hytj.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[89].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[90].Value = ((object)(global::System.DBNull.Value));
            }
            if ((Original_tj.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[91].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[92].Value = ((decimal)(Original_tj.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[91].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[92].Value = ((object)(global::System.DBNull.Value));
            }
            if ((Original_jzrq == null)) {
                this.Adapter.UpdateCommand.Parameters[93].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[94].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[93].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[94].Value = ((string)(Original_jzrq));
            }
            if ((Original_tm == null)) {
                this.Adapter.UpdateCommand.Parameters[95].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[96].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[95].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[96].Value = ((string)(Original_tm));
            }
            if ((Original_kcsp.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[97].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[98].Value = ((int)(Original_kcsp.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[97].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[98].Value = ((object)(global::System.DBNull.Value));
            }
            if ((Original_tclb.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[99].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[100].Value = ((int)(Original_tclb.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[99].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[100].Value = ((object)(global::System.DBNull.Value));
            }
            if ((Original_tc.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[101].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[102].Value = ((decimal)(Original_tc.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[101].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[102].Value = ((object)(global::System.DBNull.Value));
            }
            this.Adapter.UpdateCommand.Parameters[103].Value = ((object)(0));
            this.Adapter.UpdateCommand.Parameters[104].Value = ((object)(Original_dxdz));
            if ((Original_dzdasy.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[105].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[106].Value = ((int)(Original_dzdasy.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[105].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[106].Value = ((object)(global::System.DBNull.Value));
            }
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.UpdateCommand.Connection.State;
            if (((this.Adapter.UpdateCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.UpdateCommand.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = this.Adapter.UpdateCommand.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.UpdateCommand.Connection.Close();
                }
            }
            return returnValue;
        }
    }
}
