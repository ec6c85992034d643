namespace Weighing
{
public partial class NetPort : System.Windows.Forms.Form
{
    #region Windows 窗体设计器生成的代码

    /// <summary>
    /// 设计器支持所需的方法 - 不要修改
    /// 使用代码编辑器修改此方法的内容.
    /// </summary>
    private void InitializeComponent()
    {
            this.Tab = new System.Windows.Forms.TabControl();
            this.TP1 = new System.Windows.Forms.TabPage();
            this.Grp4 = new System.Windows.Forms.GroupBox();
            this.Btn_Preview4 = new System.Windows.Forms.Button();
            this.Txt_MaxRecordDuration4 = new System.Windows.Forms.TextBox();
            this.Txt_UserPassWord4 = new System.Windows.Forms.TextBox();
            this.Txt_Port4 = new System.Windows.Forms.TextBox();
            this.Txt_MinRecordDuration4 = new System.Windows.Forms.TextBox();
            this.Txt_UserName4 = new System.Windows.Forms.TextBox();
            this.Txt_IP4 = new System.Windows.Forms.TextBox();
            this.Txt_DeviceID4 = new System.Windows.Forms.TextBox();
            this.Chk_Enble4 = new System.Windows.Forms.CheckBox();
            this.Btn_Save4 = new System.Windows.Forms.Button();
            this.Cmb_Binding4 = new System.Windows.Forms.ComboBox();
            this.Lbl_Binding4 = new System.Windows.Forms.Label();
            this.Lbl_MaxRecordDuration4 = new System.Windows.Forms.Label();
            this.Lbl_MinRecordDuration4 = new System.Windows.Forms.Label();
            this.Lbl_UserPassWord4 = new System.Windows.Forms.Label();
            this.Lbl_UserName4 = new System.Windows.Forms.Label();
            this.Lbl_Port4 = new System.Windows.Forms.Label();
            this.Lbl_IP4 = new System.Windows.Forms.Label();
            this.Cmb_Model4 = new System.Windows.Forms.ComboBox();
            this.Lbl_Model4 = new System.Windows.Forms.Label();
            this.Lbl_DeviceID4 = new System.Windows.Forms.Label();
            this.Grp3 = new System.Windows.Forms.GroupBox();
            this.Btn_Preview3 = new System.Windows.Forms.Button();
            this.Txt_MaxRecordDuration3 = new System.Windows.Forms.TextBox();
            this.Txt_UserPassWord3 = new System.Windows.Forms.TextBox();
            this.Txt_Port3 = new System.Windows.Forms.TextBox();
            this.Txt_MinRecordDuration3 = new System.Windows.Forms.TextBox();
            this.Txt_UserName3 = new System.Windows.Forms.TextBox();
            this.Txt_IP3 = new System.Windows.Forms.TextBox();
            this.Txt_DeviceID3 = new System.Windows.Forms.TextBox();
            this.Chk_Enble3 = new System.Windows.Forms.CheckBox();
            this.Btn_Save3 = new System.Windows.Forms.Button();
            this.Cmb_Binding3 = new System.Windows.Forms.ComboBox();
            this.Lbl_Binding3 = new System.Windows.Forms.Label();
            this.Lbl_MaxRecordDuration3 = new System.Windows.Forms.Label();
            this.Lbl_MinRecordDuration3 = new System.Windows.Forms.Label();
            this.label13Lbl_UserPassWord3 = new System.Windows.Forms.Label();
            this.Lbl_UserName3 = new System.Windows.Forms.Label();
            this.Lbl_Port3 = new System.Windows.Forms.Label();
            this.Lbl_IP3 = new System.Windows.Forms.Label();
            this.Cmb_Model3 = new System.Windows.Forms.ComboBox();
            this.Lbl_Model3 = new System.Windows.Forms.Label();
            this.Lbl_DeviceID3 = new System.Windows.Forms.Label();
            this.Grp2 = new System.Windows.Forms.GroupBox();
            this.Btn_Preview2 = new System.Windows.Forms.Button();
            this.Txt_MaxRecordDuration2 = new System.Windows.Forms.TextBox();
            this.Txt_UserPassWord2 = new System.Windows.Forms.TextBox();
            this.Txt_Port2 = new System.Windows.Forms.TextBox();
            this.Txt_MinRecordDuration2 = new System.Windows.Forms.TextBox();
            this.Txt_UserName2 = new System.Windows.Forms.TextBox();
            this.Txt_IP2 = new System.Windows.Forms.TextBox();
            this.Txt_DeviceID2 = new System.Windows.Forms.TextBox();
            this.Chk_Enble2 = new System.Windows.Forms.CheckBox();
            this.Btn_Save2 = new System.Windows.Forms.Button();
            this.Cmb_Binding2 = new System.Windows.Forms.ComboBox();
            this.Lbl_Binding2 = new System.Windows.Forms.Label();
            this.Lbl_MaxRecordDuration2 = new System.Windows.Forms.Label();
            this.Lbl_MinRecordDuration2 = new System.Windows.Forms.Label();
            this.Lbl_UserPassWord2 = new System.Windows.Forms.Label();
            this.Lbl_UserName2 = new System.Windows.Forms.Label();
            this.Lbl_Port2 = new System.Windows.Forms.Label();
            this.Lbl_IP2 = new System.Windows.Forms.Label();
            this.Cmb_Model2 = new System.Windows.Forms.ComboBox();
            this.Lbl_Model2 = new System.Windows.Forms.Label();
            this.Lbl_DeviceID2 = new System.Windows.Forms.Label();
            this.Grp1 = new System.Windows.Forms.GroupBox();
            this.Btn_Preview1 = new System.Windows.Forms.Button();
            this.Txt_MaxRecordDuration1 = new System.Windows.Forms.TextBox();
            this.Txt_UserPassWord1 = new System.Windows.Forms.TextBox();
            this.Txt_Port1 = new System.Windows.Forms.TextBox();
            this.Txt_MinRecordDuration1 = new System.Windows.Forms.TextBox();
            this.Txt_UserName1 = new System.Windows.Forms.TextBox();
            this.Txt_IP1 = new System.Windows.Forms.TextBox();
            this.Txt_DeviceID1 = new System.Windows.Forms.TextBox();
            this.Chk_Enble1 = new System.Windows.Forms.CheckBox();
            this.Btn_Save1 = new System.Windows.Forms.Button();
            this.Cmb_Binding1 = new System.Windows.Forms.ComboBox();
            this.Lbl_Binding1 = new System.Windows.Forms.Label();
            this.Lbl_MaxRecordDuration1 = new System.Windows.Forms.Label();
            this.Lbl_MinRecordDuration1 = new System.Windows.Forms.Label();
            this.Lbl_UserPassWord1 = new System.Windows.Forms.Label();
            this.Lbl_UserName1 = new System.Windows.Forms.Label();
            this.Lbl_Port1 = new System.Windows.Forms.Label();
            this.Lbl_IP1 = new System.Windows.Forms.Label();
            this.Cmb_Model1 = new System.Windows.Forms.ComboBox();
            this.Lbl_Model1 = new System.Windows.Forms.Label();
            this.Lbl_DeviceID1 = new System.Windows.Forms.Label();
            this.TP2 = new System.Windows.Forms.TabPage();
            this.Grp8 = new System.Windows.Forms.GroupBox();
            this.Btn_Preview8 = new System.Windows.Forms.Button();
            this.Txt_MaxRecordDuration8 = new System.Windows.Forms.TextBox();
            this.Txt_UserPassWord8 = new System.Windows.Forms.TextBox();
            this.Txt_Port8 = new System.Windows.Forms.TextBox();
            this.Txt_MinRecordDuration8 = new System.Windows.Forms.TextBox();
            this.Txt_UserName8 = new System.Windows.Forms.TextBox();
            this.Txt_IP8 = new System.Windows.Forms.TextBox();
            this.Txt_DeviceID8 = new System.Windows.Forms.TextBox();
            this.Chk_Enble8 = new System.Windows.Forms.CheckBox();
            this.Btn_Save8 = new System.Windows.Forms.Button();
            this.Cmb_Binding8 = new System.Windows.Forms.ComboBox();
            this.Lbl_Binding8 = new System.Windows.Forms.Label();
            this.Lbl_MaxRecordDuration8 = new System.Windows.Forms.Label();
            this.Lbl_MinRecordDuration8 = new System.Windows.Forms.Label();
            this.Lbl_UserPassWord8 = new System.Windows.Forms.Label();
            this.Lbl_UserName8 = new System.Windows.Forms.Label();
            this.Lbl_Port8 = new System.Windows.Forms.Label();
            this.Lbl_IP8 = new System.Windows.Forms.Label();
            this.Cmb_Model8 = new System.Windows.Forms.ComboBox();
            this.Lbl_Model8 = new System.Windows.Forms.Label();
            this.Lbl_DeviceID8 = new System.Windows.Forms.Label();
            this.Grp7 = new System.Windows.Forms.GroupBox();
            this.Btn_Preview7 = new System.Windows.Forms.Button();
            this.Txt_MaxRecordDuration7 = new System.Windows.Forms.TextBox();
            this.Txt_UserPassWord7 = new System.Windows.Forms.TextBox();
            this.Txt_Port7 = new System.Windows.Forms.TextBox();
            this.Txt_MinRecordDuration7 = new System.Windows.Forms.TextBox();
            this.Txt_UserName7 = new System.Windows.Forms.TextBox();
            this.Txt_IP7 = new System.Windows.Forms.TextBox();
            this.Txt_DeviceID7 = new System.Windows.Forms.TextBox();
            this.Chk_Enble7 = new System.Windows.Forms.CheckBox();
            this.Btn_Save7 = new System.Windows.Forms.Button();
            this.Cmb_Binding7 = new System.Windows.Forms.ComboBox();
            this.Lbl_Binding7 = new System.Windows.Forms.Label();
            this.Lbl_MaxRecordDuration7 = new System.Windows.Forms.Label();
            this.Lbl_MinRecordDuration7 = new System.Windows.Forms.Label();
            this.Lbl_UserPassWord7 = new System.Windows.Forms.Label();
            this.Lbl_UserName7 = new System.Windows.Forms.Label();
            this.Lbl_Port7 = new System.Windows.Forms.Label();
            this.Lbl_IP7 = new System.Windows.Forms.Label();
            this.Cmb_Model7 = new System.Windows.Forms.ComboBox();
            this.Lbl_Model7 = new System.Windows.Forms.Label();
            this.Lbl_DeviceID7 = new System.Windows.Forms.Label();
            this.Grp6 = new System.Windows.Forms.GroupBox();
            this.Btn_Preview6 = new System.Windows.Forms.Button();
            this.Txt_MaxRecordDuration6 = new System.Windows.Forms.TextBox();
            this.Txt_UserPassWord6 = new System.Windows.Forms.TextBox();
            this.Txt_Port6 = new System.Windows.Forms.TextBox();
            this.Txt_MinRecordDuration6 = new System.Windows.Forms.TextBox();
            this.Txt_UserName6 = new System.Windows.Forms.TextBox();
            this.Txt_IP6 = new System.Windows.Forms.TextBox();
            this.Txt_DeviceID6 = new System.Windows.Forms.TextBox();
            this.Chk_Enble6 = new System.Windows.Forms.CheckBox();
            this.Btn_Save6 = new System.Windows.Forms.Button();
            this.Cmb_Binding6 = new System.Windows.Forms.ComboBox();
            this.Lbl_Binding6 = new System.Windows.Forms.Label();
            this.Lbl_MaxRecordDuration6 = new System.Windows.Forms.Label();
            this.Lbl_MinRecordDuration6 = new System.Windows.Forms.Label();
            this.Lbl_UserPassWord6 = new System.Windows.Forms.Label();
            this.Lbl_UserName6 = new System.Windows.Forms.Label();
            this.Lbl_Port6 = new System.Windows.Forms.Label();
            this.Lbl_IP6 = new System.Windows.Forms.Label();
            this.Cmb_Model6 = new System.Windows.Forms.ComboBox();
            this.Lbl_Model6 = new System.Windows.Forms.Label();
            this.Lbl_DeviceID6 = new System.Windows.Forms.Label();
            this.Grp5 = new System.Windows.Forms.GroupBox();
            this.Btn_Preview5 = new System.Windows.Forms.Button();
            this.Txt_MaxRecordDuration5 = new System.Windows.Forms.TextBox();
            this.Txt_UserPassWord5 = new System.Windows.Forms.TextBox();
            this.Txt_Port5 = new System.Windows.Forms.TextBox();
            this.Txt_MinRecordDuration5 = new System.Windows.Forms.TextBox();
            this.Txt_UserName5 = new System.Windows.Forms.TextBox();
            this.Txt_IP5 = new System.Windows.Forms.TextBox();
            this.Txt_DeviceID5 = new System.Windows.Forms.TextBox();
            this.Chk_Enble5 = new System.Windows.Forms.CheckBox();
            this.Btn_Save5 = new System.Windows.Forms.Button();
            this.Cmb_Binding5 = new System.Windows.Forms.ComboBox();
            this.Lbl_Binding5 = new System.Windows.Forms.Label();
            this.Lbl_MaxRecordDuration5 = new System.Windows.Forms.Label();
            this.Lbl_MinRecordDuration5 = new System.Windows.Forms.Label();
            this.Lbl_UserPassWord5 = new System.Windows.Forms.Label();
            this.Lbl_UserName5 = new System.Windows.Forms.Label();
            this.Lbl_Port5 = new System.Windows.Forms.Label();
            this.Lbl_IP5 = new System.Windows.Forms.Label();
            this.Cmb_Model5 = new System.Windows.Forms.ComboBox();
            this.Lbl_Model5 = new System.Windows.Forms.Label();
            this.Lbl_DeviceID5 = new System.Windows.Forms.Label();
            this.TP3 = new System.Windows.Forms.TabPage();
            this.Grp12 = new System.Windows.Forms.GroupBox();
            this.Btn_Preview12 = new System.Windows.Forms.Button();
            this.Txt_MaxRecordDuration12 = new System.Windows.Forms.TextBox();
            this.Txt_UserPassWord12 = new System.Windows.Forms.TextBox();
            this.Txt_Port12 = new System.Windows.Forms.TextBox();
            this.Txt_MinRecordDuration12 = new System.Windows.Forms.TextBox();
            this.Txt_UserName12 = new System.Windows.Forms.TextBox();
            this.Txt_IP12 = new System.Windows.Forms.TextBox();
            this.Txt_DeviceID12 = new System.Windows.Forms.TextBox();
            this.Chk_IsRecord12 = new System.Windows.Forms.CheckBox();
            this.Chk_Enble12 = new System.Windows.Forms.CheckBox();
            this.Btn_Save12 = new System.Windows.Forms.Button();
            this.Cmb_Binding12 = new System.Windows.Forms.ComboBox();
            this.Lbl_Binding12 = new System.Windows.Forms.Label();
            this.Lbl_MaxRecordDuration12 = new System.Windows.Forms.Label();
            this.Lbl_MinRecordDuration12 = new System.Windows.Forms.Label();
            this.Lbl_UserPassWord12 = new System.Windows.Forms.Label();
            this.Lbl_UserName12 = new System.Windows.Forms.Label();
            this.Lbl_Port12 = new System.Windows.Forms.Label();
            this.Lbl_IP12 = new System.Windows.Forms.Label();
            this.Cmb_Model12 = new System.Windows.Forms.ComboBox();
            this.Lbl_Model12 = new System.Windows.Forms.Label();
            this.Lbl_DeviceID12 = new System.Windows.Forms.Label();
            this.Grp11 = new System.Windows.Forms.GroupBox();
            this.Btn_Preview11 = new System.Windows.Forms.Button();
            this.Txt_MaxRecordDuration11 = new System.Windows.Forms.TextBox();
            this.Txt_UserPassWord11 = new System.Windows.Forms.TextBox();
            this.Txt_Port11 = new System.Windows.Forms.TextBox();
            this.Txt_MinRecordDuration11 = new System.Windows.Forms.TextBox();
            this.Txt_UserName11 = new System.Windows.Forms.TextBox();
            this.Txt_IP11 = new System.Windows.Forms.TextBox();
            this.Txt_DeviceID11 = new System.Windows.Forms.TextBox();
            this.Chk_IsRecord11 = new System.Windows.Forms.CheckBox();
            this.Chk_Enble11 = new System.Windows.Forms.CheckBox();
            this.Btn_Save11 = new System.Windows.Forms.Button();
            this.Cmb_Binding11 = new System.Windows.Forms.ComboBox();
            this.Lbl_Binding11 = new System.Windows.Forms.Label();
            this.Lbl_MaxRecordDuration11 = new System.Windows.Forms.Label();
            this.Lbl_MinRecordDuration11 = new System.Windows.Forms.Label();
            this.Lbl_UserPassWord11 = new System.Windows.Forms.Label();
            this.Lbl_UserName11 = new System.Windows.Forms.Label();
            this.Lbl_Port11 = new System.Windows.Forms.Label();
            this.Lbl_IP11 = new System.Windows.Forms.Label();
            this.Cmb_Model11 = new System.Windows.Forms.ComboBox();
            this.Lbl_Model11 = new System.Windows.Forms.Label();
            this.Lbl_DeviceID11 = new System.Windows.Forms.Label();
            this.Grp10 = new System.Windows.Forms.GroupBox();
            this.Btn_Preview10 = new System.Windows.Forms.Button();
            this.Txt_MaxRecordDuration10 = new System.Windows.Forms.TextBox();
            this.Txt_UserPassWord10 = new System.Windows.Forms.TextBox();
            this.Txt_Port10 = new System.Windows.Forms.TextBox();
            this.Txt_MinRecordDuration10 = new System.Windows.Forms.TextBox();
            this.Txt_UserName10 = new System.Windows.Forms.TextBox();
            this.Txt_IP10 = new System.Windows.Forms.TextBox();
            this.Txt_DeviceID10 = new System.Windows.Forms.TextBox();
            this.Chk_IsRecord10 = new System.Windows.Forms.CheckBox();
            this.Chk_Enble10 = new System.Windows.Forms.CheckBox();
            this.Btn_Save10 = new System.Windows.Forms.Button();
            this.Cmb_Binding10 = new System.Windows.Forms.ComboBox();
            this.Lbl_Binding10 = new System.Windows.Forms.Label();
            this.Lbl_MaxRecordDuration10 = new System.Windows.Forms.Label();
            this.Lbl_MinRecordDuration10 = new System.Windows.Forms.Label();
            this.Lbl_UserPassWord10 = new System.Windows.Forms.Label();
            this.Lbl_UserName10 = new System.Windows.Forms.Label();
            this.Lbl_Port10 = new System.Windows.Forms.Label();
            this.Lbl_IP10 = new System.Windows.Forms.Label();
            this.Cmb_Model10 = new System.Windows.Forms.ComboBox();
            this.Lbl_Model10 = new System.Windows.Forms.Label();
            this.Lbl_DeviceID10 = new System.Windows.Forms.Label();
            this.Grp9 = new System.Windows.Forms.GroupBox();
            this.Btn_Preview9 = new System.Windows.Forms.Button();
            this.Txt_MaxRecordDuration9 = new System.Windows.Forms.TextBox();
            this.Txt_UserPassWord9 = new System.Windows.Forms.TextBox();
            this.Txt_Port9 = new System.Windows.Forms.TextBox();
            this.Txt_MinRecordDuration9 = new System.Windows.Forms.TextBox();
            this.Txt_UserName9 = new System.Windows.Forms.TextBox();
            this.Txt_IP9 = new System.Windows.Forms.TextBox();
            this.Txt_DeviceID9 = new System.Windows.Forms.TextBox();
            this.Chk_IsRecord9 = new System.Windows.Forms.CheckBox();
            this.Chk_Enble9 = new System.Windows.Forms.CheckBox();
            this.Btn_Save9 = new System.Windows.Forms.Button();
            this.Cmb_Binding9 = new System.Windows.Forms.ComboBox();
            this.Lbl_Binding9 = new System.Windows.Forms.Label();
            this.Lbl_MaxRecordDuration9 = new System.Windows.Forms.Label();
            this.Lbl_MinRecordDuration9 = new System.Windows.Forms.Label();
            this.Lbl_UserPassWord9 = new System.Windows.Forms.Label();
            this.Lbl_UserName9 = new System.Windows.Forms.Label();
            this.Lbl_Port9 = new System.Windows.Forms.Label();
            this.Lbl_IP9 = new System.Windows.Forms.Label();
            this.Cmb_Model9 = new System.Windows.Forms.ComboBox();
            this.Lbl_Model9 = new System.Windows.Forms.Label();
            this.Lbl_DeviceID9 = new System.Windows.Forms.Label();
            this.TP4 = new System.Windows.Forms.TabPage();
            this.Grp16 = new System.Windows.Forms.GroupBox();
            this.Btn_Preview16 = new System.Windows.Forms.Button();
            this.Txt_MaxRecordDuration16 = new System.Windows.Forms.TextBox();
            this.Txt_UserPassWord16 = new System.Windows.Forms.TextBox();
            this.Txt_Port16 = new System.Windows.Forms.TextBox();
            this.Txt_MinRecordDuration16 = new System.Windows.Forms.TextBox();
            this.Txt_UserName16 = new System.Windows.Forms.TextBox();
            this.Txt_IP16 = new System.Windows.Forms.TextBox();
            this.Txt_DeviceID16 = new System.Windows.Forms.TextBox();
            this.Chk_IsRecord16 = new System.Windows.Forms.CheckBox();
            this.Chk_Enble16 = new System.Windows.Forms.CheckBox();
            this.Btn_Save16 = new System.Windows.Forms.Button();
            this.Cmb_Binding16 = new System.Windows.Forms.ComboBox();
            this.Lbl_Binding16 = new System.Windows.Forms.Label();
            this.Lbl_MaxRecordDuration16 = new System.Windows.Forms.Label();
            this.Lbl_MinRecordDuration16 = new System.Windows.Forms.Label();
            this.Lbl_UserPassWord16 = new System.Windows.Forms.Label();
            this.Lbl_UserName16 = new System.Windows.Forms.Label();
            this.Lbl_Port16 = new System.Windows.Forms.Label();
            this.Lbl_IP16 = new System.Windows.Forms.Label();
            this.Cmb_Model16 = new System.Windows.Forms.ComboBox();
            this.Lbl_Model16 = new System.Windows.Forms.Label();
            this.Lbl_DeviceID16 = new System.Windows.Forms.Label();
            this.Grp15 = new System.Windows.Forms.GroupBox();
            this.Btn_Preview15 = new System.Windows.Forms.Button();
            this.Txt_MaxRecordDuration15 = new System.Windows.Forms.TextBox();
            this.Txt_UserPassWord15 = new System.Windows.Forms.TextBox();
            this.Txt_Port15 = new System.Windows.Forms.TextBox();
            this.Txt_MinRecordDuration15 = new System.Windows.Forms.TextBox();
            this.Txt_UserName15 = new System.Windows.Forms.TextBox();
            this.Txt_IP15 = new System.Windows.Forms.TextBox();
            this.Txt_DeviceID15 = new System.Windows.Forms.TextBox();
            this.Chk_IsRecord15 = new System.Windows.Forms.CheckBox();
            this.Chk_Enble15 = new System.Windows.Forms.CheckBox();
            this.Btn_Save15 = new System.Windows.Forms.Button();
            this.Cmb_Binding15 = new System.Windows.Forms.ComboBox();
            this.Lbl_Binding15 = new System.Windows.Forms.Label();
            this.Lbl_MaxRecordDuration15 = new System.Windows.Forms.Label();
            this.Lbl_MinRecordDuration15 = new System.Windows.Forms.Label();
            this.Lbl_UserPassWord15 = new System.Windows.Forms.Label();
            this.Lbl_UserName15 = new System.Windows.Forms.Label();
            this.Lbl_Port15 = new System.Windows.Forms.Label();
            this.Lbl_IP15 = new System.Windows.Forms.Label();
            this.Cmb_Model15 = new System.Windows.Forms.ComboBox();
            this.Lbl_Model15 = new System.Windows.Forms.Label();
            this.Lbl_DeviceID15 = new System.Windows.Forms.Label();
            this.Grp14 = new System.Windows.Forms.GroupBox();
            this.Btn_Preview14 = new System.Windows.Forms.Button();
            this.Txt_MaxRecordDuration14 = new System.Windows.Forms.TextBox();
            this.Txt_UserPassWord14 = new System.Windows.Forms.TextBox();
            this.Txt_Port14 = new System.Windows.Forms.TextBox();
            this.Txt_MinRecordDuration14 = new System.Windows.Forms.TextBox();
            this.Txt_UserName14 = new System.Windows.Forms.TextBox();
            this.Txt_IP14 = new System.Windows.Forms.TextBox();
            this.Txt_DeviceID14 = new System.Windows.Forms.TextBox();
            this.Chk_IsRecord14 = new System.Windows.Forms.CheckBox();
            this.Chk_Enble14 = new System.Windows.Forms.CheckBox();
            this.Btn_Save14 = new System.Windows.Forms.Button();
            this.Cmb_Binding14 = new System.Windows.Forms.ComboBox();
            this.Lbl_Binding14 = new System.Windows.Forms.Label();
            this.Lbl_MaxRecordDuration14 = new System.Windows.Forms.Label();
            this.Lbl_MinRecordDuration14 = new System.Windows.Forms.Label();
            this.Lbl_UserPassWord14 = new System.Windows.Forms.Label();
            this.Lbl_UserName14 = new System.Windows.Forms.Label();
            this.Lbl_Port14 = new System.Windows.Forms.Label();
            this.Lbl_IP14 = new System.Windows.Forms.Label();
            this.Cmb_Model14 = new System.Windows.Forms.ComboBox();
            this.Lbl_Model14 = new System.Windows.Forms.Label();
            this.Lbl_DeviceID14 = new System.Windows.Forms.Label();
            this.Grp13 = new System.Windows.Forms.GroupBox();
            this.Btn_Preview13 = new System.Windows.Forms.Button();
            this.Txt_MaxRecordDuration13 = new System.Windows.Forms.TextBox();
            this.Txt_UserPassWord13 = new System.Windows.Forms.TextBox();
            this.Txt_Port13 = new System.Windows.Forms.TextBox();
            this.Txt_MinRecordDuration13 = new System.Windows.Forms.TextBox();
            this.Txt_UserName13 = new System.Windows.Forms.TextBox();
            this.Txt_IP13 = new System.Windows.Forms.TextBox();
            this.Txt_DeviceID13 = new System.Windows.Forms.TextBox();
            this.Chk_IsRecord13 = new System.Windows.Forms.CheckBox();
            this.Chk_Enble13 = new System.Windows.Forms.CheckBox();
            this.Btn_Save13 = new System.Windows.Forms.Button();
            this.Cmb_Binding13 = new System.Windows.Forms.ComboBox();
            this.Lbl_Binding13 = new System.Windows.Forms.Label();
            this.Lbl_MaxRecordDuration13 = new System.Windows.Forms.Label();
            this.Lbl_MinRecordDuration13 = new System.Windows.Forms.Label();
            this.Lbl_UserPassWord13 = new System.Windows.Forms.Label();
            this.Lbl_UserName13 = new System.Windows.Forms.Label();
            this.Lbl_Port13 = new System.Windows.Forms.Label();
            this.Lbl_IP13 = new System.Windows.Forms.Label();
            this.Cmb_Model13 = new System.Windows.Forms.ComboBox();
            this.Lbl_Model13 = new System.Windows.Forms.Label();
            this.Lbl_DeviceID13 = new System.Windows.Forms.Label();
            this.TP5 = new System.Windows.Forms.TabPage();
            this.Grp20 = new System.Windows.Forms.GroupBox();
            this.Btn_Preview20 = new System.Windows.Forms.Button();
            this.Txt_MaxRecordDuration20 = new System.Windows.Forms.TextBox();
            this.Txt_UserPassWord20 = new System.Windows.Forms.TextBox();
            this.Txt_Port20 = new System.Windows.Forms.TextBox();
            this.Txt_MinRecordDuration20 = new System.Windows.Forms.TextBox();
            this.Txt_UserName20 = new System.Windows.Forms.TextBox();
            this.Txt_IP20 = new System.Windows.Forms.TextBox();
            this.Txt_DeviceID20 = new System.Windows.Forms.TextBox();
            this.Chk_IsRecord20 = new System.Windows.Forms.CheckBox();
            this.Chk_Enble20 = new System.Windows.Forms.CheckBox();
            this.Btn_Save20 = new System.Windows.Forms.Button();
            this.Cmb_Binding20 = new System.Windows.Forms.ComboBox();
            this.Lbl_Binding20 = new System.Windows.Forms.Label();
            this.Lbl_MaxRecordDuration20 = new System.Windows.Forms.Label();
            this.Lbl_MinRecordDuration20 = new System.Windows.Forms.Label();
            this.Lbl_UserPassWord20 = new System.Windows.Forms.Label();
            this.Lbl_UserName20 = new System.Windows.Forms.Label();
            this.Lbl_Port20 = new System.Windows.Forms.Label();
            this.Lbl_IP20 = new System.Windows.Forms.Label();
            this.Cmb_Model20 = new System.Windows.Forms.ComboBox();
            this.Lbl_Model20 = new System.Windows.Forms.Label();
            this.Lbl_DeviceID20 = new System.Windows.Forms.Label();
            this.Grp19 = new System.Windows.Forms.GroupBox();
            this.Btn_Preview19 = new System.Windows.Forms.Button();
            this.Txt_MaxRecordDuration19 = new System.Windows.Forms.TextBox();
            this.Txt_UserPassWord19 = new System.Windows.Forms.TextBox();
            this.Txt_Port19 = new System.Windows.Forms.TextBox();
            this.Txt_MinRecordDuration19 = new System.Windows.Forms.TextBox();
            this.Txt_UserName19 = new System.Windows.Forms.TextBox();
            this.Txt_IP19 = new System.Windows.Forms.TextBox();
            this.Txt_DeviceID19 = new System.Windows.Forms.TextBox();
            this.Chk_IsRecord19 = new System.Windows.Forms.CheckBox();
            this.Chk_Enble19 = new System.Windows.Forms.CheckBox();
            this.Btn_Save19 = new System.Windows.Forms.Button();
            this.Cmb_Binding19 = new System.Windows.Forms.ComboBox();
            this.Lbl_Binding19 = new System.Windows.Forms.Label();
            this.Lbl_MaxRecordDuration19 = new System.Windows.Forms.Label();
            this.Lbl_MinRecordDuration19 = new System.Windows.Forms.Label();
            this.Lbl_UserPassWord19 = new System.Windows.Forms.Label();
            this.Lbl_UserName19 = new System.Windows.Forms.Label();
            this.Lbl_Port19 = new System.Windows.Forms.Label();
            this.Lbl_IP19 = new System.Windows.Forms.Label();
            this.Cmb_Model19 = new System.Windows.Forms.ComboBox();
            this.Lbl_Model19 = new System.Windows.Forms.Label();
            this.Lbl_DeviceID19 = new System.Windows.Forms.Label();
            this.Grp18 = new System.Windows.Forms.GroupBox();
            this.Btn_Preview18 = new System.Windows.Forms.Button();
            this.Txt_MaxRecordDuration18 = new System.Windows.Forms.TextBox();
            this.Txt_UserPassWord18 = new System.Windows.Forms.TextBox();
            this.Txt_Port18 = new System.Windows.Forms.TextBox();
            this.Txt_MinRecordDuration18 = new System.Windows.Forms.TextBox();
            this.Txt_UserName18 = new System.Windows.Forms.TextBox();
            this.Txt_IP18 = new System.Windows.Forms.TextBox();
            this.Txt_DeviceID18 = new System.Windows.Forms.TextBox();
            this.Chk_IsRecord18 = new System.Windows.Forms.CheckBox();
            this.Chk_Enble18 = new System.Windows.Forms.CheckBox();
            this.Btn_Save18 = new System.Windows.Forms.Button();
            this.Cmb_Binding18 = new System.Windows.Forms.ComboBox();
            this.Lbl_Binding18 = new System.Windows.Forms.Label();
            this.Lbl_MaxRecordDuration18 = new System.Windows.Forms.Label();
            this.Lbl_MinRecordDuration18 = new System.Windows.Forms.Label();
            this.Lbl_UserPassWord18 = new System.Windows.Forms.Label();
            this.Lbl_UserName18 = new System.Windows.Forms.Label();
            this.Lbl_Port18 = new System.Windows.Forms.Label();
            this.Lbl_IP18 = new System.Windows.Forms.Label();
            this.Cmb_Model18 = new System.Windows.Forms.ComboBox();
            this.Lbl_Model18 = new System.Windows.Forms.Label();
            this.Lbl_DeviceID18 = new System.Windows.Forms.Label();
            this.Grp17 = new System.Windows.Forms.GroupBox();
            this.Btn_Preview17 = new System.Windows.Forms.Button();
            this.Txt_MaxRecordDuration17 = new System.Windows.Forms.TextBox();
            this.Txt_UserPassWord17 = new System.Windows.Forms.TextBox();
            this.Txt_Port17 = new System.Windows.Forms.TextBox();
            this.Txt_MinRecordDuration17 = new System.Windows.Forms.TextBox();
            this.Txt_UserName17 = new System.Windows.Forms.TextBox();
            this.Txt_IP17 = new System.Windows.Forms.TextBox();
            this.Txt_DeviceID17 = new System.Windows.Forms.TextBox();
            this.Chk_IsRecord17 = new System.Windows.Forms.CheckBox();
            this.Chk_Enble17 = new System.Windows.Forms.CheckBox();
            this.Btn_Save17 = new System.Windows.Forms.Button();
            this.Cmb_Binding17 = new System.Windows.Forms.ComboBox();
            this.Lbl_Binding17 = new System.Windows.Forms.Label();
            this.Lbl_MaxRecordDuration17 = new System.Windows.Forms.Label();
            this.Lbl_MinRecordDuration17 = new System.Windows.Forms.Label();
            this.Lbl_UserPassWord17 = new System.Windows.Forms.Label();
            this.Lbl_UserName17 = new System.Windows.Forms.Label();
            this.Lbl_Port17 = new System.Windows.Forms.Label();
            this.Lbl_IP17 = new System.Windows.Forms.Label();
            this.Cmb_Model17 = new System.Windows.Forms.ComboBox();
            this.Lbl_Model17 = new System.Windows.Forms.Label();
            this.Lbl_DeviceID17 = new System.Windows.Forms.Label();
            this.TP6 = new System.Windows.Forms.TabPage();
            this.Grp24 = new System.Windows.Forms.GroupBox();
            this.Btn_Preview24 = new System.Windows.Forms.Button();
            this.Txt_MaxRecordDuration24 = new System.Windows.Forms.TextBox();
            this.Txt_UserPassWord24 = new System.Windows.Forms.TextBox();
            this.Txt_Port24 = new System.Windows.Forms.TextBox();
            this.Txt_MinRecordDuration24 = new System.Windows.Forms.TextBox();
            this.Txt_UserName24 = new System.Windows.Forms.TextBox();
            this.Txt_IP24 = new System.Windows.Forms.TextBox();
            this.Txt_DeviceID24 = new System.Windows.Forms.TextBox();
            this.Chk_IsRecord24 = new System.Windows.Forms.CheckBox();
            this.Chk_Enble24 = new System.Windows.Forms.CheckBox();
            this.Btn_Save24 = new System.Windows.Forms.Button();
            this.Cmb_Binding24 = new System.Windows.Forms.ComboBox();
            this.Lbl_Binding24 = new System.Windows.Forms.Label();
            this.Lbl_MaxRecordDuration24 = new System.Windows.Forms.Label();
            this.Lbl_MinRecordDuration24 = new System.Windows.Forms.Label();
            this.Lbl_UserPassWord24 = new System.Windows.Forms.Label();
            this.Lbl_UserName24 = new System.Windows.Forms.Label();
            this.Lbl_Port24 = new System.Windows.Forms.Label();
            this.Lbl_IP24 = new System.Windows.Forms.Label();
            this.Cmb_Model24 = new System.Windows.Forms.ComboBox();
            this.Lbl_Model24 = new System.Windows.Forms.Label();
            this.Lbl_DeviceID24 = new System.Windows.Forms.Label();
            this.Grp23 = new System.Windows.Forms.GroupBox();
            this.Btn_Preview23 = new System.Windows.Forms.Button();
            this.Txt_MaxRecordDuration23 = new System.Windows.Forms.TextBox();
            this.Txt_UserPassWord23 = new System.Windows.Forms.TextBox();
            this.Txt_Port23 = new System.Windows.Forms.TextBox();
            this.Txt_MinRecordDuration23 = new System.Windows.Forms.TextBox();
            this.Txt_UserName23 = new System.Windows.Forms.TextBox();
            this.Txt_IP23 = new System.Windows.Forms.TextBox();
            this.Txt_DeviceID23 = new System.Windows.Forms.TextBox();
            this.Chk_IsRecord23 = new System.Windows.Forms.CheckBox();
            this.Chk_Enble23 = new System.Windows.Forms.CheckBox();
            this.Btn_Save23 = new System.Windows.Forms.Button();
            this.Cmb_Binding23 = new System.Windows.Forms.ComboBox();
            this.Lbl_Binding23 = new System.Windows.Forms.Label();
            this.Lbl_MaxRecordDuration23 = new System.Windows.Forms.Label();
            this.Lbl_MinRecordDuration23 = new System.Windows.Forms.Label();
            this.Lbl_UserPassWord23 = new System.Windows.Forms.Label();
            this.Lbl_UserName23 = new System.Windows.Forms.Label();
            this.Lbl_Port23 = new System.Windows.Forms.Label();
            this.Lbl_IP23 = new System.Windows.Forms.Label();
            this.Cmb_Model23 = new System.Windows.Forms.ComboBox();
            this.Lbl_Model23 = new System.Windows.Forms.Label();
            this.Lbl_DeviceID23 = new System.Windows.Forms.Label();
            this.Grp22 = new System.Windows.Forms.GroupBox();
            this.Btn_Preview22 = new System.Windows.Forms.Button();
            this.Txt_MaxRecordDuration22 = new System.Windows.Forms.TextBox();
            this.Txt_UserPassWord22 = new System.Windows.Forms.TextBox();
            this.Txt_Port22 = new System.Windows.Forms.TextBox();
            this.Txt_MinRecordDuration22 = new System.Windows.Forms.TextBox();
            this.Txt_UserName22 = new System.Windows.Forms.TextBox();
            this.Txt_IP22 = new System.Windows.Forms.TextBox();
            this.Txt_DeviceID22 = new System.Windows.Forms.TextBox();
            this.Chk_IsRecord22 = new System.Windows.Forms.CheckBox();
            this.Chk_Enble22 = new System.Windows.Forms.CheckBox();
            this.Btn_Save22 = new System.Windows.Forms.Button();
            this.Cmb_Binding22 = new System.Windows.Forms.ComboBox();
            this.Lbl_Binding22 = new System.Windows.Forms.Label();
            this.Lbl_MaxRecordDuration22 = new System.Windows.Forms.Label();
            this.Lbl_MinRecordDuration22 = new System.Windows.Forms.Label();
            this.Lbl_UserPassWord22 = new System.Windows.Forms.Label();
            this.Lbl_UserName22 = new System.Windows.Forms.Label();
            this.Lbl_Port22 = new System.Windows.Forms.Label();
            this.Lbl_IP22 = new System.Windows.Forms.Label();
            this.Cmb_Model22 = new System.Windows.Forms.ComboBox();
            this.Lbl_Model22 = new System.Windows.Forms.Label();
            this.Lbl_DeviceID22 = new System.Windows.Forms.Label();
            this.Grp21 = new System.Windows.Forms.GroupBox();
            this.Btn_Preview21 = new System.Windows.Forms.Button();
            this.Txt_MaxRecordDuration21 = new System.Windows.Forms.TextBox();
            this.Txt_UserPassWord21 = new System.Windows.Forms.TextBox();
            this.Txt_Port21 = new System.Windows.Forms.TextBox();
            this.Txt_MinRecordDuration21 = new System.Windows.Forms.TextBox();
            this.Txt_UserName21 = new System.Windows.Forms.TextBox();
            this.Txt_IP21 = new System.Windows.Forms.TextBox();
            this.Txt_DeviceID21 = new System.Windows.Forms.TextBox();
            this.Chk_IsRecord21 = new System.Windows.Forms.CheckBox();
            this.Chk_Enble21 = new System.Windows.Forms.CheckBox();
            this.Btn_Save21 = new System.Windows.Forms.Button();
            this.Cmb_Binding21 = new System.Windows.Forms.ComboBox();
            this.Lbl_Binding21 = new System.Windows.Forms.Label();
            this.Lbl_MaxRecordDuration21 = new System.Windows.Forms.Label();
            this.Lbl_MinRecordDuration21 = new System.Windows.Forms.Label();
            this.Lbl_UserPassWord21 = new System.Windows.Forms.Label();
            this.Lbl_UserName21 = new System.Windows.Forms.Label();
            this.Lbl_Port21 = new System.Windows.Forms.Label();
            this.Lbl_IP21 = new System.Windows.Forms.Label();
            this.Cmb_Model21 = new System.Windows.Forms.ComboBox();
            this.Lbl_Model21 = new System.Windows.Forms.Label();
            this.Lbl_DeviceID21 = new System.Windows.Forms.Label();
            this.Tab.SuspendLayout();
            this.TP1.SuspendLayout();
            this.Grp4.SuspendLayout();
            this.Grp3.SuspendLayout();
            this.Grp2.SuspendLayout();
            this.Grp1.SuspendLayout();
            this.TP2.SuspendLayout();
            this.Grp8.SuspendLayout();
            this.Grp7.SuspendLayout();
            this.Grp6.SuspendLayout();
            this.Grp5.SuspendLayout();
            this.TP3.SuspendLayout();
            this.Grp12.SuspendLayout();
            this.Grp11.SuspendLayout();
            this.Grp10.SuspendLayout();
            this.Grp9.SuspendLayout();
            this.TP4.SuspendLayout();
            this.Grp16.SuspendLayout();
            this.Grp15.SuspendLayout();
            this.Grp14.SuspendLayout();
            this.Grp13.SuspendLayout();
            this.TP5.SuspendLayout();
            this.Grp20.SuspendLayout();
            this.Grp19.SuspendLayout();
            this.Grp18.SuspendLayout();
            this.Grp17.SuspendLayout();
            this.TP6.SuspendLayout();
            this.Grp24.SuspendLayout();
            this.Grp23.SuspendLayout();
            this.Grp22.SuspendLayout();
            this.Grp21.SuspendLayout();
            this.SuspendLayout();
            // 
            // Tab
            // 
            this.Tab.Controls.Add(this.TP1);
            this.Tab.Controls.Add(this.TP2);
            this.Tab.Controls.Add(this.TP3);
            this.Tab.Controls.Add(this.TP4);
            this.Tab.Controls.Add(this.TP5);
            this.Tab.Controls.Add(this.TP6);
            this.Tab.Location = new System.Drawing.Point(0, 2);
            this.Tab.Name = "Tab";
            this.Tab.SelectedIndex = 0;
            this.Tab.Size = new System.Drawing.Size(804, 448);
            this.Tab.TabIndex = 0;
            // 
            // TP1
            // 
            this.TP1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(9)))), ((int)(((byte)(40)))));
            this.TP1.Controls.Add(this.Grp4);
            this.TP1.Controls.Add(this.Grp3);
            this.TP1.Controls.Add(this.Grp2);
            this.TP1.Controls.Add(this.Grp1);
            this.TP1.Location = new System.Drawing.Point(4, 22);
            this.TP1.Name = "TP1";
            this.TP1.Padding = new System.Windows.Forms.Padding(3);
            this.TP1.Size = new System.Drawing.Size(796, 422);
            this.TP1.TabIndex = 23;
            this.TP1.Text = "tabPage1";
            // 
            // Grp4
            // 
            this.Grp4.Controls.Add(this.Btn_Preview4);
            this.Grp4.Controls.Add(this.Txt_MaxRecordDuration4);
            this.Grp4.Controls.Add(this.Txt_UserPassWord4);
            this.Grp4.Controls.Add(this.Txt_Port4);
            this.Grp4.Controls.Add(this.Txt_MinRecordDuration4);
            this.Grp4.Controls.Add(this.Txt_UserName4);
            this.Grp4.Controls.Add(this.Txt_IP4);
            this.Grp4.Controls.Add(this.Txt_DeviceID4);
            this.Grp4.Controls.Add(this.Chk_Enble4);
            this.Grp4.Controls.Add(this.Btn_Save4);
            this.Grp4.Controls.Add(this.Cmb_Binding4);
            this.Grp4.Controls.Add(this.Lbl_Binding4);
            this.Grp4.Controls.Add(this.Lbl_MaxRecordDuration4);
            this.Grp4.Controls.Add(this.Lbl_MinRecordDuration4);
            this.Grp4.Controls.Add(this.Lbl_UserPassWord4);
            this.Grp4.Controls.Add(this.Lbl_UserName4);
            this.Grp4.Controls.Add(this.Lbl_Port4);
            this.Grp4.Controls.Add(this.Lbl_IP4);
            this.Grp4.Controls.Add(this.Cmb_Model4);
            this.Grp4.Controls.Add(this.Lbl_Model4);
            this.Grp4.Controls.Add(this.Lbl_DeviceID4);
            this.Grp4.ForeColor = System.Drawing.Color.White;
            this.Grp4.Location = new System.Drawing.Point(425, 217);
            this.Grp4.Name = "Grp4";
            this.Grp4.Size = new System.Drawing.Size(364, 185);
            this.Grp4.TabIndex = 1;
            this.Grp4.TabStop = false;
            this.Grp4.Text = "车号识别摄像机4";
            // 
            // Btn_Preview4
            // 
            this.Btn_Preview4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(70)))), ((int)(((byte)(132)))));
            this.Btn_Preview4.FlatAppearance.BorderSize = 0;
            this.Btn_Preview4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Preview4.Location = new System.Drawing.Point(188, 156);
            this.Btn_Preview4.Name = "Btn_Preview4";
            this.Btn_Preview4.Size = new System.Drawing.Size(75, 23);
            this.Btn_Preview4.TabIndex = 70;
            this.Btn_Preview4.Text = "Btn_Preview4";
            this.Btn_Preview4.UseVisualStyleBackColor = false;
            this.Btn_Preview4.Click += new System.EventHandler(this.Btn_Preview_Click);
            // 
            // Txt_MaxRecordDuration4
            // 
            this.Txt_MaxRecordDuration4.Location = new System.Drawing.Point(261, 123);
            this.Txt_MaxRecordDuration4.Name = "Txt_MaxRecordDuration4";
            this.Txt_MaxRecordDuration4.Size = new System.Drawing.Size(87, 21);
            this.Txt_MaxRecordDuration4.TabIndex = 69;
            // 
            // Txt_UserPassWord4
            // 
            this.Txt_UserPassWord4.Location = new System.Drawing.Point(261, 95);
            this.Txt_UserPassWord4.Name = "Txt_UserPassWord4";
            this.Txt_UserPassWord4.PasswordChar = '●';
            this.Txt_UserPassWord4.Size = new System.Drawing.Size(87, 21);
            this.Txt_UserPassWord4.TabIndex = 68;
            // 
            // Txt_Port4
            // 
            this.Txt_Port4.Location = new System.Drawing.Point(261, 67);
            this.Txt_Port4.Name = "Txt_Port4";
            this.Txt_Port4.Size = new System.Drawing.Size(87, 21);
            this.Txt_Port4.TabIndex = 67;
            // 
            // Txt_MinRecordDuration4
            // 
            this.Txt_MinRecordDuration4.Location = new System.Drawing.Point(89, 123);
            this.Txt_MinRecordDuration4.Name = "Txt_MinRecordDuration4";
            this.Txt_MinRecordDuration4.Size = new System.Drawing.Size(87, 21);
            this.Txt_MinRecordDuration4.TabIndex = 66;
            // 
            // Txt_UserName4
            // 
            this.Txt_UserName4.Location = new System.Drawing.Point(89, 95);
            this.Txt_UserName4.Name = "Txt_UserName4";
            this.Txt_UserName4.Size = new System.Drawing.Size(87, 21);
            this.Txt_UserName4.TabIndex = 65;
            // 
            // Txt_IP4
            // 
            this.Txt_IP4.Location = new System.Drawing.Point(89, 67);
            this.Txt_IP4.Name = "Txt_IP4";
            this.Txt_IP4.Size = new System.Drawing.Size(87, 21);
            this.Txt_IP4.TabIndex = 64;
            // 
            // Txt_DeviceID4
            // 
            this.Txt_DeviceID4.Location = new System.Drawing.Point(89, 39);
            this.Txt_DeviceID4.Name = "Txt_DeviceID4";
            this.Txt_DeviceID4.Size = new System.Drawing.Size(87, 21);
            this.Txt_DeviceID4.TabIndex = 63;
            // 
            // Chk_Enble4
            // 
            this.Chk_Enble4.AutoSize = true;
            this.Chk_Enble4.Location = new System.Drawing.Point(10, 20);
            this.Chk_Enble4.Name = "Chk_Enble4";
            this.Chk_Enble4.Size = new System.Drawing.Size(48, 16);
            this.Chk_Enble4.TabIndex = 61;
            this.Chk_Enble4.Text = "启用";
            this.Chk_Enble4.UseVisualStyleBackColor = true;
            // 
            // Btn_Save4
            // 
            this.Btn_Save4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(70)))), ((int)(((byte)(132)))));
            this.Btn_Save4.FlatAppearance.BorderSize = 0;
            this.Btn_Save4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Save4.Location = new System.Drawing.Point(273, 155);
            this.Btn_Save4.Name = "Btn_Save4";
            this.Btn_Save4.Size = new System.Drawing.Size(75, 23);
            this.Btn_Save4.TabIndex = 60;
            this.Btn_Save4.Text = "button3";
            this.Btn_Save4.UseVisualStyleBackColor = false;
            this.Btn_Save4.Click += new System.EventHandler(this.Btn_Save_Click);
            // 
            // Cmb_Binding4
            // 
            this.Cmb_Binding4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Binding4.FormattingEnabled = true;
            this.Cmb_Binding4.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.Cmb_Binding4.Location = new System.Drawing.Point(89, 151);
            this.Cmb_Binding4.Name = "Cmb_Binding4";
            this.Cmb_Binding4.Size = new System.Drawing.Size(87, 20);
            this.Cmb_Binding4.TabIndex = 59;
            // 
            // Lbl_Binding4
            // 
            this.Lbl_Binding4.AutoSize = true;
            this.Lbl_Binding4.Location = new System.Drawing.Point(30, 155);
            this.Lbl_Binding4.Name = "Lbl_Binding4";
            this.Lbl_Binding4.Size = new System.Drawing.Size(53, 12);
            this.Lbl_Binding4.TabIndex = 58;
            this.Lbl_Binding4.Text = "绑定称台";
            // 
            // Lbl_MaxRecordDuration4
            // 
            this.Lbl_MaxRecordDuration4.AutoSize = true;
            this.Lbl_MaxRecordDuration4.Location = new System.Drawing.Point(181, 127);
            this.Lbl_MaxRecordDuration4.Name = "Lbl_MaxRecordDuration4";
            this.Lbl_MaxRecordDuration4.Size = new System.Drawing.Size(77, 12);
            this.Lbl_MaxRecordDuration4.TabIndex = 57;
            this.Lbl_MaxRecordDuration4.Text = "录像最长时间";
            // 
            // Lbl_MinRecordDuration4
            // 
            this.Lbl_MinRecordDuration4.AutoSize = true;
            this.Lbl_MinRecordDuration4.Location = new System.Drawing.Point(6, 127);
            this.Lbl_MinRecordDuration4.Name = "Lbl_MinRecordDuration4";
            this.Lbl_MinRecordDuration4.Size = new System.Drawing.Size(77, 12);
            this.Lbl_MinRecordDuration4.TabIndex = 56;
            this.Lbl_MinRecordDuration4.Text = "录像最短时间";
            // 
            // Lbl_UserPassWord4
            // 
            this.Lbl_UserPassWord4.AutoSize = true;
            this.Lbl_UserPassWord4.Location = new System.Drawing.Point(229, 99);
            this.Lbl_UserPassWord4.Name = "Lbl_UserPassWord4";
            this.Lbl_UserPassWord4.Size = new System.Drawing.Size(29, 12);
            this.Lbl_UserPassWord4.TabIndex = 55;
            this.Lbl_UserPassWord4.Text = "密码";
            // 
            // Lbl_UserName4
            // 
            this.Lbl_UserName4.AutoSize = true;
            this.Lbl_UserName4.Location = new System.Drawing.Point(42, 99);
            this.Lbl_UserName4.Name = "Lbl_UserName4";
            this.Lbl_UserName4.Size = new System.Drawing.Size(41, 12);
            this.Lbl_UserName4.TabIndex = 54;
            this.Lbl_UserName4.Text = "用户名";
            // 
            // Lbl_Port4
            // 
            this.Lbl_Port4.AutoSize = true;
            this.Lbl_Port4.Location = new System.Drawing.Point(229, 71);
            this.Lbl_Port4.Name = "Lbl_Port4";
            this.Lbl_Port4.Size = new System.Drawing.Size(29, 12);
            this.Lbl_Port4.TabIndex = 53;
            this.Lbl_Port4.Text = "端口";
            // 
            // Lbl_IP4
            // 
            this.Lbl_IP4.AutoSize = true;
            this.Lbl_IP4.Location = new System.Drawing.Point(66, 71);
            this.Lbl_IP4.Name = "Lbl_IP4";
            this.Lbl_IP4.Size = new System.Drawing.Size(17, 12);
            this.Lbl_IP4.TabIndex = 52;
            this.Lbl_IP4.Text = "IP";
            // 
            // Cmb_Model4
            // 
            this.Cmb_Model4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Model4.FormattingEnabled = true;
            this.Cmb_Model4.Items.AddRange(new object[] {
            "海康威视",
            "华夏智信"});
            this.Cmb_Model4.Location = new System.Drawing.Point(261, 39);
            this.Cmb_Model4.Name = "Cmb_Model4";
            this.Cmb_Model4.Size = new System.Drawing.Size(87, 20);
            this.Cmb_Model4.TabIndex = 51;
            // 
            // Lbl_Model4
            // 
            this.Lbl_Model4.AutoSize = true;
            this.Lbl_Model4.Location = new System.Drawing.Point(229, 43);
            this.Lbl_Model4.Name = "Lbl_Model4";
            this.Lbl_Model4.Size = new System.Drawing.Size(29, 12);
            this.Lbl_Model4.TabIndex = 50;
            this.Lbl_Model4.Text = "型号";
            // 
            // Lbl_DeviceID4
            // 
            this.Lbl_DeviceID4.AutoSize = true;
            this.Lbl_DeviceID4.Location = new System.Drawing.Point(42, 43);
            this.Lbl_DeviceID4.Name = "Lbl_DeviceID4";
            this.Lbl_DeviceID4.Size = new System.Drawing.Size(41, 12);
            this.Lbl_DeviceID4.TabIndex = 49;
            this.Lbl_DeviceID4.Text = "设备ID";
            // 
            // Grp3
            // 
            this.Grp3.Controls.Add(this.Btn_Preview3);
            this.Grp3.Controls.Add(this.Txt_MaxRecordDuration3);
            this.Grp3.Controls.Add(this.Txt_UserPassWord3);
            this.Grp3.Controls.Add(this.Txt_Port3);
            this.Grp3.Controls.Add(this.Txt_MinRecordDuration3);
            this.Grp3.Controls.Add(this.Txt_UserName3);
            this.Grp3.Controls.Add(this.Txt_IP3);
            this.Grp3.Controls.Add(this.Txt_DeviceID3);
            this.Grp3.Controls.Add(this.Chk_Enble3);
            this.Grp3.Controls.Add(this.Btn_Save3);
            this.Grp3.Controls.Add(this.Cmb_Binding3);
            this.Grp3.Controls.Add(this.Lbl_Binding3);
            this.Grp3.Controls.Add(this.Lbl_MaxRecordDuration3);
            this.Grp3.Controls.Add(this.Lbl_MinRecordDuration3);
            this.Grp3.Controls.Add(this.label13Lbl_UserPassWord3);
            this.Grp3.Controls.Add(this.Lbl_UserName3);
            this.Grp3.Controls.Add(this.Lbl_Port3);
            this.Grp3.Controls.Add(this.Lbl_IP3);
            this.Grp3.Controls.Add(this.Cmb_Model3);
            this.Grp3.Controls.Add(this.Lbl_Model3);
            this.Grp3.Controls.Add(this.Lbl_DeviceID3);
            this.Grp3.ForeColor = System.Drawing.Color.White;
            this.Grp3.Location = new System.Drawing.Point(8, 217);
            this.Grp3.Name = "Grp3";
            this.Grp3.Size = new System.Drawing.Size(364, 185);
            this.Grp3.TabIndex = 1;
            this.Grp3.TabStop = false;
            this.Grp3.Text = "车号识别摄像机3";
            // 
            // Btn_Preview3
            // 
            this.Btn_Preview3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(70)))), ((int)(((byte)(132)))));
            this.Btn_Preview3.FlatAppearance.BorderSize = 0;
            this.Btn_Preview3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Preview3.Location = new System.Drawing.Point(188, 156);
            this.Btn_Preview3.Name = "Btn_Preview3";
            this.Btn_Preview3.Size = new System.Drawing.Size(75, 23);
            this.Btn_Preview3.TabIndex = 70;
            this.Btn_Preview3.Text = "Btn_Preview3";
            this.Btn_Preview3.UseVisualStyleBackColor = false;
            this.Btn_Preview3.Click += new System.EventHandler(this.Btn_Preview_Click);
            // 
            // Txt_MaxRecordDuration3
            // 
            this.Txt_MaxRecordDuration3.Location = new System.Drawing.Point(261, 124);
            this.Txt_MaxRecordDuration3.Name = "Txt_MaxRecordDuration3";
            this.Txt_MaxRecordDuration3.Size = new System.Drawing.Size(87, 21);
            this.Txt_MaxRecordDuration3.TabIndex = 69;
            // 
            // Txt_UserPassWord3
            // 
            this.Txt_UserPassWord3.Location = new System.Drawing.Point(261, 96);
            this.Txt_UserPassWord3.Name = "Txt_UserPassWord3";
            this.Txt_UserPassWord3.PasswordChar = '●';
            this.Txt_UserPassWord3.Size = new System.Drawing.Size(87, 21);
            this.Txt_UserPassWord3.TabIndex = 68;
            // 
            // Txt_Port3
            // 
            this.Txt_Port3.Location = new System.Drawing.Point(261, 68);
            this.Txt_Port3.Name = "Txt_Port3";
            this.Txt_Port3.Size = new System.Drawing.Size(87, 21);
            this.Txt_Port3.TabIndex = 67;
            // 
            // Txt_MinRecordDuration3
            // 
            this.Txt_MinRecordDuration3.Location = new System.Drawing.Point(89, 124);
            this.Txt_MinRecordDuration3.Name = "Txt_MinRecordDuration3";
            this.Txt_MinRecordDuration3.Size = new System.Drawing.Size(87, 21);
            this.Txt_MinRecordDuration3.TabIndex = 66;
            // 
            // Txt_UserName3
            // 
            this.Txt_UserName3.Location = new System.Drawing.Point(89, 96);
            this.Txt_UserName3.Name = "Txt_UserName3";
            this.Txt_UserName3.Size = new System.Drawing.Size(87, 21);
            this.Txt_UserName3.TabIndex = 65;
            // 
            // Txt_IP3
            // 
            this.Txt_IP3.Location = new System.Drawing.Point(89, 68);
            this.Txt_IP3.Name = "Txt_IP3";
            this.Txt_IP3.Size = new System.Drawing.Size(87, 21);
            this.Txt_IP3.TabIndex = 64;
            // 
            // Txt_DeviceID3
            // 
            this.Txt_DeviceID3.Location = new System.Drawing.Point(89, 40);
            this.Txt_DeviceID3.Name = "Txt_DeviceID3";
            this.Txt_DeviceID3.Size = new System.Drawing.Size(87, 21);
            this.Txt_DeviceID3.TabIndex = 63;
            // 
            // Chk_Enble3
            // 
            this.Chk_Enble3.AutoSize = true;
            this.Chk_Enble3.Location = new System.Drawing.Point(10, 21);
            this.Chk_Enble3.Name = "Chk_Enble3";
            this.Chk_Enble3.Size = new System.Drawing.Size(48, 16);
            this.Chk_Enble3.TabIndex = 61;
            this.Chk_Enble3.Text = "启用";
            this.Chk_Enble3.UseVisualStyleBackColor = true;
            // 
            // Btn_Save3
            // 
            this.Btn_Save3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(70)))), ((int)(((byte)(132)))));
            this.Btn_Save3.FlatAppearance.BorderSize = 0;
            this.Btn_Save3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Save3.Location = new System.Drawing.Point(273, 156);
            this.Btn_Save3.Name = "Btn_Save3";
            this.Btn_Save3.Size = new System.Drawing.Size(75, 23);
            this.Btn_Save3.TabIndex = 60;
            this.Btn_Save3.Text = "button2";
            this.Btn_Save3.UseVisualStyleBackColor = false;
            this.Btn_Save3.Click += new System.EventHandler(this.Btn_Save_Click);
            // 
            // Cmb_Binding3
            // 
            this.Cmb_Binding3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Binding3.FormattingEnabled = true;
            this.Cmb_Binding3.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.Cmb_Binding3.Location = new System.Drawing.Point(89, 152);
            this.Cmb_Binding3.Name = "Cmb_Binding3";
            this.Cmb_Binding3.Size = new System.Drawing.Size(87, 20);
            this.Cmb_Binding3.TabIndex = 59;
            // 
            // Lbl_Binding3
            // 
            this.Lbl_Binding3.AutoSize = true;
            this.Lbl_Binding3.Location = new System.Drawing.Point(30, 156);
            this.Lbl_Binding3.Name = "Lbl_Binding3";
            this.Lbl_Binding3.Size = new System.Drawing.Size(53, 12);
            this.Lbl_Binding3.TabIndex = 58;
            this.Lbl_Binding3.Text = "绑定称台";
            // 
            // Lbl_MaxRecordDuration3
            // 
            this.Lbl_MaxRecordDuration3.AutoSize = true;
            this.Lbl_MaxRecordDuration3.Location = new System.Drawing.Point(181, 128);
            this.Lbl_MaxRecordDuration3.Name = "Lbl_MaxRecordDuration3";
            this.Lbl_MaxRecordDuration3.Size = new System.Drawing.Size(77, 12);
            this.Lbl_MaxRecordDuration3.TabIndex = 57;
            this.Lbl_MaxRecordDuration3.Text = "录像最长时间";
            // 
            // Lbl_MinRecordDuration3
            // 
            this.Lbl_MinRecordDuration3.AutoSize = true;
            this.Lbl_MinRecordDuration3.Location = new System.Drawing.Point(6, 128);
            this.Lbl_MinRecordDuration3.Name = "Lbl_MinRecordDuration3";
            this.Lbl_MinRecordDuration3.Size = new System.Drawing.Size(77, 12);
            this.Lbl_MinRecordDuration3.TabIndex = 56;
            this.Lbl_MinRecordDuration3.Text = "录像最短时间";
            // 
            // label13Lbl_UserPassWord3
            // 
            this.label13Lbl_UserPassWord3.AutoSize = true;
            this.label13Lbl_UserPassWord3.Location = new System.Drawing.Point(229, 100);
            this.label13Lbl_UserPassWord3.Name = "label13Lbl_UserPassWord3";
            this.label13Lbl_UserPassWord3.Size = new System.Drawing.Size(29, 12);
            this.label13Lbl_UserPassWord3.TabIndex = 55;
            this.label13Lbl_UserPassWord3.Text = "密码";
            // 
            // Lbl_UserName3
            // 
            this.Lbl_UserName3.AutoSize = true;
            this.Lbl_UserName3.Location = new System.Drawing.Point(42, 100);
            this.Lbl_UserName3.Name = "Lbl_UserName3";
            this.Lbl_UserName3.Size = new System.Drawing.Size(41, 12);
            this.Lbl_UserName3.TabIndex = 54;
            this.Lbl_UserName3.Text = "用户名";
            // 
            // Lbl_Port3
            // 
            this.Lbl_Port3.AutoSize = true;
            this.Lbl_Port3.Location = new System.Drawing.Point(229, 72);
            this.Lbl_Port3.Name = "Lbl_Port3";
            this.Lbl_Port3.Size = new System.Drawing.Size(29, 12);
            this.Lbl_Port3.TabIndex = 53;
            this.Lbl_Port3.Text = "端口";
            // 
            // Lbl_IP3
            // 
            this.Lbl_IP3.AutoSize = true;
            this.Lbl_IP3.Location = new System.Drawing.Point(66, 72);
            this.Lbl_IP3.Name = "Lbl_IP3";
            this.Lbl_IP3.Size = new System.Drawing.Size(17, 12);
            this.Lbl_IP3.TabIndex = 52;
            this.Lbl_IP3.Text = "IP";
            // 
            // Cmb_Model3
            // 
            this.Cmb_Model3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Model3.FormattingEnabled = true;
            this.Cmb_Model3.Items.AddRange(new object[] {
            "海康威视",
            "华夏智信"});
            this.Cmb_Model3.Location = new System.Drawing.Point(261, 40);
            this.Cmb_Model3.Name = "Cmb_Model3";
            this.Cmb_Model3.Size = new System.Drawing.Size(87, 20);
            this.Cmb_Model3.TabIndex = 51;
            // 
            // Lbl_Model3
            // 
            this.Lbl_Model3.AutoSize = true;
            this.Lbl_Model3.Location = new System.Drawing.Point(229, 44);
            this.Lbl_Model3.Name = "Lbl_Model3";
            this.Lbl_Model3.Size = new System.Drawing.Size(29, 12);
            this.Lbl_Model3.TabIndex = 50;
            this.Lbl_Model3.Text = "型号";
            // 
            // Lbl_DeviceID3
            // 
            this.Lbl_DeviceID3.AutoSize = true;
            this.Lbl_DeviceID3.Location = new System.Drawing.Point(42, 44);
            this.Lbl_DeviceID3.Name = "Lbl_DeviceID3";
            this.Lbl_DeviceID3.Size = new System.Drawing.Size(41, 12);
            this.Lbl_DeviceID3.TabIndex = 49;
            this.Lbl_DeviceID3.Text = "设备ID";
            // 
            // Grp2
            // 
            this.Grp2.Controls.Add(this.Btn_Preview2);
            this.Grp2.Controls.Add(this.Txt_MaxRecordDuration2);
            this.Grp2.Controls.Add(this.Txt_UserPassWord2);
            this.Grp2.Controls.Add(this.Txt_Port2);
            this.Grp2.Controls.Add(this.Txt_MinRecordDuration2);
            this.Grp2.Controls.Add(this.Txt_UserName2);
            this.Grp2.Controls.Add(this.Txt_IP2);
            this.Grp2.Controls.Add(this.Txt_DeviceID2);
            this.Grp2.Controls.Add(this.Chk_Enble2);
            this.Grp2.Controls.Add(this.Btn_Save2);
            this.Grp2.Controls.Add(this.Cmb_Binding2);
            this.Grp2.Controls.Add(this.Lbl_Binding2);
            this.Grp2.Controls.Add(this.Lbl_MaxRecordDuration2);
            this.Grp2.Controls.Add(this.Lbl_MinRecordDuration2);
            this.Grp2.Controls.Add(this.Lbl_UserPassWord2);
            this.Grp2.Controls.Add(this.Lbl_UserName2);
            this.Grp2.Controls.Add(this.Lbl_Port2);
            this.Grp2.Controls.Add(this.Lbl_IP2);
            this.Grp2.Controls.Add(this.Cmb_Model2);
            this.Grp2.Controls.Add(this.Lbl_Model2);
            this.Grp2.Controls.Add(this.Lbl_DeviceID2);
            this.Grp2.ForeColor = System.Drawing.Color.White;
            this.Grp2.Location = new System.Drawing.Point(425, 19);
            this.Grp2.Name = "Grp2";
            this.Grp2.Size = new System.Drawing.Size(364, 185);
            this.Grp2.TabIndex = 1;
            this.Grp2.TabStop = false;
            this.Grp2.Text = "车号识别摄像机2";
            // 
            // Btn_Preview2
            // 
            this.Btn_Preview2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(70)))), ((int)(((byte)(132)))));
            this.Btn_Preview2.FlatAppearance.BorderSize = 0;
            this.Btn_Preview2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Btn_Preview2.Location = new System.Drawing.Point(188, 156);
            this.Btn_Preview2.Name = "Btn_Preview2";
            this.Btn_Preview2.Size = new System.Drawing.Size(75, 23);
            this.Btn_Preview2.TabIndex = 29;
            this.Btn_Preview2.Text = "Btn_Preview2";
            this.Btn_Preview2.UseVisualStyleBackColor = false;
            this.Btn_Preview2.Click += new System.EventHandler(this.Btn_Preview_Click);
            // 
            // Txt_MaxRecordDuration2
            // 
            this.Txt_MaxRecordDuration2.Location = new System.Drawing.Point(261, 123);
            this.Txt_MaxRecordDuration2.Name = "Txt_MaxRecordDuration2";
            this.Txt_MaxRecordDuration2.Size = new System.Drawing.Size(87, 21);
            this.Txt_MaxRecordDuration2.TabIndex = 69;
            // 
            // Txt_UserPassWord2
            // 
            this.Txt_UserPassWord2.Location = new System.Drawing.Point(261, 95);
            this.Txt_UserPassWord2.Name = "Txt_UserPassWord2";
            this.Txt_UserPassWord2.PasswordChar = '●';
            this.Txt_UserPassWord2.Size = new System.Drawing.Size(87, 21);
            this.Txt_UserPassWord2.TabIndex = 68;
            // 
            // Txt_Port2
            // 
            this.Txt_Port2.Location = new System.Drawing.Point(261, 67);
            this.Txt_Port2.Name = "Txt_Port2";
            this.Txt_Port2.Size = new System.Drawing.Size(87, 21);
            this.Txt_Port2.TabIndex = 67;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }

    #endregion
    }
}
