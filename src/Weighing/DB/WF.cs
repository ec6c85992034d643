namespace Weighing.DB
{
    /// <summary>
    /// The hidden-string table of UpLoadRalvolinData (column names, SQL pieces, log texts and the
    /// settings it reads). Its strings are not decoded here: every string member is empty, and the
    /// three non-string members give their type's default.
    /// </summary>
    public static class WF
    {
        public static string Ag() { return string.Empty; }
        public static string Ahx() { return string.Empty; }
        public static string Ahz() { return string.Empty; }
        public static string Bd() { return string.Empty; }
        public static string Bo() { return string.Empty; }
        public static string Bt() { return string.Empty; }
        public static string Cw() { return string.Empty; }
        public static string Dak() { return string.Empty; }
        public static string Dk() { return string.Empty; }
        public static string Ea() { return string.Empty; }
        public static string Eal() { return string.Empty; }
        public static string Ee() { return string.Empty; }
        public static string Egp() { return string.Empty; }
        public static string Egz() { return string.Empty; }
        public static string Eiy() { return string.Empty; }
        public static string Eiz() { return string.Empty; }
        public static bool Ek() { return false; }
        public static string Eki() { return string.Empty; }
        public static string El() { return string.Empty; }
        public static bool Emc() { return false; }
        public static string En() { return string.Empty; }
        public static string Eu() { return string.Empty; }
        public static string Evn() { return string.Empty; }
        public static string Ex() { return string.Empty; }
        public static string Fp() { return string.Empty; }
        public static string Ft() { return string.Empty; }
        public static string Fx() { return string.Empty; }
        public static string Gc() { return string.Empty; }
        public static string Go() { return string.Empty; }
        public static string Gp() { return string.Empty; }
        public static string Gr() { return string.Empty; }
        public static string Ho() { return string.Empty; }
        public static string Ic() { return string.Empty; }
        public static string Is() { return string.Empty; }
        public static string Ja() { return string.Empty; }
        public static string Jm() { return string.Empty; }
        public static string Js() { return string.Empty; }
        public static string Ko() { return string.Empty; }
        public static string Mc() { return string.Empty; }
        public static string Nb() { return string.Empty; }
        public static string Osn() { return string.Empty; }
        public static string Ou() { return string.Empty; }
        public static string Pk() { return string.Empty; }
        public static string Po() { return string.Empty; }
        public static string Pr() { return string.Empty; }
        public static string Qz() { return string.Empty; }
        public static string Rz() { return string.Empty; }
        public static string Ti() { return string.Empty; }
        public static string To() { return string.Empty; }
        public static string Vl() { return string.Empty; }
        public static int Wj() { return 0; }

        public static readonly string Aa = string.Empty;
        public static readonly string Addjj = string.Empty;
        public static readonly string Ag8 = string.Empty;
        public static readonly string Ahb = string.Empty;
        public static readonly string Ahc = string.Empty;
        public static readonly string Ahd = string.Empty;
        public static readonly string Ahf = string.Empty;
        public static readonly string Ahj = string.Empty;
        public static readonly string Ahk = string.Empty;
        public static readonly string Ahl = string.Empty;
        public static readonly string Ahm = string.Empty;
        public static readonly string Ahn1 = string.Empty;
        public static readonly string Ahw = string.Empty;
        public static readonly string Aia = string.Empty;
        public static readonly string Aiz = string.Empty;
        public static readonly string Akb = string.Empty;
        public static readonly string Ako = string.Empty;
        public static readonly string Akt = string.Empty;
        public static readonly string Aku = string.Empty;
        public static readonly string Ani = string.Empty;
        public static readonly string As = string.Empty;
        public static readonly string At4 = string.Empty;
        public static readonly string At5 = string.Empty;
        public static readonly string At6 = string.Empty;
        public static readonly string At7 = string.Empty;
        public static readonly string At71 = string.Empty;
        public static readonly string Awx = string.Empty;
        public static readonly string Da = string.Empty;
        public static readonly string Dby = string.Empty;
        public static readonly string Dch = string.Empty;
        public static readonly string Dk1 = string.Empty;
        public static readonly string Eea = string.Empty;
        public static readonly string Elb = string.Empty;
        public static readonly string Ell = string.Empty;
        public static readonly string Fb = string.Empty;
        public static readonly string Ff6 = string.Empty;
        public static readonly string Fpa = string.Empty;
        public static readonly string Fq = string.Empty;
        public static readonly string Fxa = string.Empty;
        public static readonly string Gst = string.Empty;
        public static readonly string Gsu = string.Empty;
        public static readonly string Hn = string.Empty;
        public static readonly string Hn1 = string.Empty;
        public static readonly string Ht6 = string.Empty;
        public static readonly string II = string.Empty;
        public static readonly string It = string.Empty;
        public static readonly string Ktj = string.Empty;
        public static readonly string Ktk = string.Empty;
        public static readonly string Ktm = string.Empty;
        public static readonly string Ktp = string.Empty;
        public static readonly string Ktq = string.Empty;
        public static readonly string Kua = string.Empty;
        public static readonly string Kug = string.Empty;
        public static readonly string Lnn = string.Empty;
        public static readonly string Lny = string.Empty;
        public static readonly string Nn = string.Empty;
        public static readonly string Nnt = string.Empty;
        public static readonly string Ns = string.Empty;
        public static readonly string Nya = string.Empty;
        public static readonly string Ond = string.Empty;
        public static readonly string Onj = string.Empty;
        public static readonly string Or = string.Empty;
        public static readonly string Ref = string.Empty;
        public static readonly string Rg = string.Empty;
        public static readonly string Sc = string.Empty;
        public static readonly string Se = string.Empty;
        public static readonly string Se6 = string.Empty;
        public static readonly string Se7 = string.Empty;
        public static readonly string Se8 = string.Empty;
        public static readonly string Se9 = string.Empty;
        public static readonly string Sf = string.Empty;
        public static readonly string Sg = string.Empty;
        public static readonly string Sj = string.Empty;
        public static readonly string Sk = string.Empty;
        public static readonly string Sn = string.Empty;
        public static readonly string So = string.Empty;
        public static readonly string Ss = string.Empty;
        public static readonly string Str = string.Empty;
        public static readonly string T = string.Empty;
        public static readonly string Td = string.Empty;
        public static readonly string Te = string.Empty;
        public static readonly string Tg = string.Empty;
        public static readonly string Tp = string.Empty;
        public static readonly string Unit = string.Empty;
        public static readonly string Upd = string.Empty;
        public static readonly string VEHICLEDATA_NULL = string.Empty;
        public static readonly string Vdn = string.Empty;
        public static readonly string Vf = string.Empty;
        public static readonly string Vg = string.Empty;
        public static readonly string Vj = string.Empty;
        public static readonly string Vm = string.Empty;
        public static readonly string W = string.Empty;
        public static readonly string W8 = string.Empty;
        public static readonly string Wi = string.Empty;
        public static readonly string X = string.Empty;
        public static readonly string Ys = string.Empty;
        public static readonly string ZSONOBJECT = string.Empty;
        public static readonly string Zr = string.Empty;
        public static readonly string Zrs = string.Empty;
        public static readonly string Zx = string.Empty;
    }
}
