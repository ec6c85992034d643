/*
 * Declares, as private fields of the NetPort form, the controls of a device settings screen,
 * alongside a public string array param that starts as null. There is one TabControl with six
 * pages, and twenty-four numbered sets of inputs, each with its own group box. Each set has an ID,
 * model, IP address, port, user name, password, minimum and maximum record duration, binding, an
 * enable checkbox, a save button and a preview button. The trailing number on a field name ties a
 * control to its set, so Grp7, Txt_IP7 and Btn_Save7 belong together. No control field has an
 * initializer, so each holds null until it is assigned, and reading one earlier throws
 * NullReferenceException.
 */
using System.Drawing.Imaging;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Windows.Forms;

namespace Weighing
{
    public partial class NetPort : Form
    {

        //界面参数
        public string[] param = null;



        #region 窗体控件成员初始化

        /// <summary>
        /// The root of the tabbed layout. Field declarations do not parent anything, so these
        /// fields alone do not show which page holds which group box.
        /// </summary>
        private TabControl Tab;
        private TabPage TP1;
        private TabPage TP2;
        /// <summary>
        /// The group boxes for sets 1 to 4 are declared in descending order. Field order has no
        /// effect at run time, so only the number in the name identifies a set, never its position
        /// in this list.
        /// </summary>
        private GroupBox Grp4;
        private GroupBox Grp3;
        private GroupBox Grp2;
        private GroupBox Grp1;
        /// <summary>
        /// Pages three to six follow the first four group boxes. There are six pages for
        /// twenty-four sets, but nothing in these declarations assigns sets to pages.
        /// </summary>
        private TabPage TP3;
        private TabPage TP4;
        private TabPage TP5;
        private TabPage TP6;
        /// <summary>
        /// Set 1 begins here, but it is split across the list. Its enable, save, binding, model and
        /// connection controls are here. Its preview button is with the other early preview
        /// buttons, and its min and max record duration boxes and labels close the list. A change
        /// to set 1 has to touch all three places.
        /// </summary>
        private CheckBox Chk_Enble1;
        private Button Btn_Save1;
        private ComboBox Cmb_Binding1;
        private Label Lbl_Binding1;
        /// <summary>
        /// Each input in a set has a caption Label with the same middle name and number, for
        /// example Lbl_Port1 for Txt_Port1. Keeping that pairing lets a field and its caption be
        /// found together by name.
        /// </summary>
        private Label Lbl_UserPassWord1;
        private Label Lbl_UserName1;
        private Label Lbl_Port1;
        private Label Lbl_IP1;
        private ComboBox Cmb_Model1;
        private Label Lbl_Model1;
        private Label Lbl_DeviceID1;
        private TextBox Txt_UserPassWord1;
        /// <summary>
        /// Port and both record durations are TextBox fields, so they hold strings. Any numeric use
        /// has to parse Text, and an empty box yields an empty string, not zero.
        /// </summary>
        private TextBox Txt_Port1;
        private TextBox Txt_UserName1;
        private TextBox Txt_IP1;
        private TextBox Txt_DeviceID1;
        /// <summary>
        /// Set 4 keeps its min and max record duration boxes inside its own block, unlike sets 1
        /// and 2, whose duration controls sit at the end.
        /// </summary>
        private TextBox Txt_MaxRecordDuration4;
        private TextBox Txt_UserPassWord4;
        private TextBox Txt_Port4;
        private TextBox Txt_MinRecordDuration4;
        private TextBox Txt_UserName4;
        private TextBox Txt_IP4;
        private TextBox Txt_DeviceID4;
        /// <summary>
        /// This is the per-set enable checkbox. The Chk_Enble spelling is shared by all twenty-four
        /// sets, so a lookup by name must use it exactly as written.
        /// </summary>
        private CheckBox Chk_Enble4;
        private Button Btn_Save4;
        /// <summary>
        /// The binding and model selectors are ComboBox fields. A selection is read from the combo
        /// box itself, and an empty selection shows up as a null SelectedItem or a SelectedIndex of
        /// -1.
        /// </summary>
        private ComboBox Cmb_Binding4;
        private Label Lbl_Binding4;
        private Label Lbl_MaxRecordDuration4;
        private Label Lbl_MinRecordDuration4;
        private Label Lbl_UserPassWord4;
        private Label Lbl_UserName4;
        private Label Lbl_Port4;
        private Label Lbl_IP4;
        private ComboBox Cmb_Model4;
        private Label Lbl_Model4;
        private Label Lbl_DeviceID4;
        /// <summary>
        /// Set 3 has the same shape as set 4, with its own record duration boxes and no IsRecord
        /// checkbox.
        /// </summary>
        private TextBox Txt_MaxRecordDuration3;
        private TextBox Txt_UserPassWord3;
        private TextBox Txt_Port3;
        private TextBox Txt_MinRecordDuration3;
        private TextBox Txt_UserName3;
        private TextBox Txt_IP3;
        private TextBox Txt_DeviceID3;
        private CheckBox Chk_Enble3;
        private Button Btn_Save3;
        private ComboBox Cmb_Binding3;
        private Label Lbl_Binding3;
        private Label Lbl_MaxRecordDuration3;
        private Label Lbl_MinRecordDuration3;
        /// <summary>
        /// The password caption for set 3 is held in label13Lbl_UserPassWord3 instead of the
        /// Lbl_UserPassWord pattern the other sets use. A search for Lbl_UserPassWord3 finds
        /// nothing, and this name has to be used instead.
        /// </summary>
        private Label label13Lbl_UserPassWord3;
        private Label Lbl_UserName3;
        private Label Lbl_Port3;
        private Label Lbl_IP3;
        private ComboBox Cmb_Model3;
        private Label Lbl_Model3;
        private Label Lbl_DeviceID3;
        /// <summary>
        /// Set 2 has its connection fields here. Like set 1, its min and max record duration
        /// controls are declared near the end of the list, not in this block.
        /// </summary>
        private TextBox Txt_UserPassWord2;
        private TextBox Txt_Port2;
        private TextBox Txt_UserName2;
        private TextBox Txt_IP2;
        private TextBox Txt_DeviceID2;
        private CheckBox Chk_Enble2;
        private Button Btn_Save2;
        private ComboBox Cmb_Binding2;
        private Label Lbl_Binding2;
        private Label Lbl_UserPassWord2;
        private Label Lbl_UserName2;
        private Label Lbl_Port2;
        private Label Lbl_IP2;
        private ComboBox Cmb_Model2;
        private Label Lbl_Model2;
        private Label Lbl_DeviceID2;
        /// <summary>
        /// The preview buttons for sets 4, 3, 2 and 1 are grouped together here instead of sitting
        /// in their sets. From set 5 on, each preview button directly follows its own group box.
        /// </summary>
        private Button Btn_Preview4;
        private Button Btn_Preview3;
        private Button Btn_Preview2;
        private Button Btn_Preview1;
        /// <summary>
        /// From set 8 on, each set is one contiguous block. It opens with its group box and preview
        /// button, then has the text boxes, then the checkboxes, save button and combo boxes, then
        /// the labels. Sets 5 to 8 are declared as 8, 7, 6, 5.
        /// </summary>
        private GroupBox Grp8;
        private Button Btn_Preview8;
        private TextBox Txt_MaxRecordDuration8;
        private TextBox Txt_UserPassWord8;
        private TextBox Txt_Port8;
        private TextBox Txt_MinRecordDuration8;
        private TextBox Txt_UserName8;
        private TextBox Txt_IP8;
        private TextBox Txt_DeviceID8;
        /// <summary>
        /// Sets 5 to 8 have only the enable checkbox. An IsRecord checkbox appears first with set
        /// 12.
        /// </summary>
        private CheckBox Chk_Enble8;
        private Button Btn_Save8;
        private ComboBox Cmb_Binding8;
        private Label Lbl_Binding8;
        private Label Lbl_MaxRecordDuration8;
        private Label Lbl_MinRecordDuration8;
        private Label Lbl_UserPassWord8;
        private Label Lbl_UserName8;
        private Label Lbl_Port8;
        private Label Lbl_IP8;
        private ComboBox Cmb_Model8;
        private Label Lbl_Model8;
        private Label Lbl_DeviceID8;
        /// <summary>
        /// Set 7 has the same block shape as set 8, with no IsRecord checkbox.
        /// </summary>
        private GroupBox Grp7;
        private Button Btn_Preview7;
        private TextBox Txt_MaxRecordDuration7;
        private TextBox Txt_UserPassWord7;
        private TextBox Txt_Port7;
        private TextBox Txt_MinRecordDuration7;
        private TextBox Txt_UserName7;
        private TextBox Txt_IP7;
        private TextBox Txt_DeviceID7;
        private CheckBox Chk_Enble7;
        private Button Btn_Save7;
        private ComboBox Cmb_Binding7;
        private Label Lbl_Binding7;
        private Label Lbl_MaxRecordDuration7;
        private Label Lbl_MinRecordDuration7;
        private Label Lbl_UserPassWord7;
        private Label Lbl_UserName7;
        private Label Lbl_Port7;
        private Label Lbl_IP7;
        private ComboBox Cmb_Model7;
        private Label Lbl_Model7;
        private Label Lbl_DeviceID7;
        /// <summary>
        /// Set 6 has the same block shape as set 8, with no IsRecord checkbox.
        /// </summary>
        private GroupBox Grp6;
        private Button Btn_Preview6;
        private TextBox Txt_MaxRecordDuration6;
        private TextBox Txt_UserPassWord6;
        private TextBox Txt_Port6;
        private TextBox Txt_MinRecordDuration6;
        private TextBox Txt_UserName6;
        private TextBox Txt_IP6;
        private TextBox Txt_DeviceID6;
        private CheckBox Chk_Enble6;
        private Button Btn_Save6;
        private ComboBox Cmb_Binding6;
        private Label Lbl_Binding6;
        private Label Lbl_MaxRecordDuration6;
        private Label Lbl_MinRecordDuration6;
        private Label Lbl_UserPassWord6;
        private Label Lbl_UserName6;
        private Label Lbl_Port6;
        private Label Lbl_IP6;
        private ComboBox Cmb_Model6;
        private Label Lbl_Model6;
        private Label Lbl_DeviceID6;
        /// <summary>
        /// Set 5 is the last set without an IsRecord checkbox. Every set numbered below 9 has the
        /// same field list minus that checkbox.
        /// </summary>
        private GroupBox Grp5;
        private Button Btn_Preview5;
        private TextBox Txt_MaxRecordDuration5;
        private TextBox Txt_UserPassWord5;
        private TextBox Txt_Port5;
        private TextBox Txt_MinRecordDuration5;
        private TextBox Txt_UserName5;
        private TextBox Txt_IP5;
        private TextBox Txt_DeviceID5;
        private CheckBox Chk_Enble5;
        private Button Btn_Save5;
        private ComboBox Cmb_Binding5;
        private Label Lbl_Binding5;
        private Label Lbl_MaxRecordDuration5;
        private Label Lbl_MinRecordDuration5;
        private Label Lbl_UserPassWord5;
        private Label Lbl_UserName5;
        private Label Lbl_Port5;
        private Label Lbl_IP5;
        private ComboBox Cmb_Model5;
        private Label Lbl_Model5;
        private Label Lbl_DeviceID5;
        /// <summary>
        /// Sets 9 to 12 are declared as 12, 11, 10, 9. These are the first blocks to add a
        /// Chk_IsRecord checkbox, declared just before the set's Chk_Enble.
        /// </summary>
        private GroupBox Grp12;
        private Button Btn_Preview12;
        private TextBox Txt_MaxRecordDuration12;
        private TextBox Txt_UserPassWord12;
        private TextBox Txt_Port12;
        private TextBox Txt_MinRecordDuration12;
        private TextBox Txt_UserName12;
        private TextBox Txt_IP12;
        private TextBox Txt_DeviceID12;
        /// <summary>
        /// IsRecord checkboxes exist only for sets 9 to 24. Code that builds names from 1 to 24
        /// finds no Chk_IsRecord1 through Chk_IsRecord8 fields and must handle sets 1 to 8 without
        /// that flag.
        /// </summary>
        private CheckBox Chk_IsRecord12;
        private CheckBox Chk_Enble12;
        private Button Btn_Save12;
        private ComboBox Cmb_Binding12;
        private Label Lbl_Binding12;
        private Label Lbl_MaxRecordDuration12;
        private Label Lbl_MinRecordDuration12;
        private Label Lbl_UserPassWord12;
        private Label Lbl_UserName12;
        private Label Lbl_Port12;
        private Label Lbl_IP12;
        private ComboBox Cmb_Model12;
        private Label Lbl_Model12;
        private Label Lbl_DeviceID12;
        /// <summary>
        /// Set 11 has the same shape as set 12, including its IsRecord checkbox.
        /// </summary>
        private GroupBox Grp11;
        private Button Btn_Preview11;
        private TextBox Txt_MaxRecordDuration11;
        private TextBox Txt_UserPassWord11;
        private TextBox Txt_Port11;
        private TextBox Txt_MinRecordDuration11;
        private TextBox Txt_UserName11;
        private TextBox Txt_IP11;
        private TextBox Txt_DeviceID11;
        private CheckBox Chk_IsRecord11;
        private CheckBox Chk_Enble11;
        private Button Btn_Save11;
        private ComboBox Cmb_Binding11;
        private Label Lbl_Binding11;
        private Label Lbl_MaxRecordDuration11;
        private Label Lbl_MinRecordDuration11;
        private Label Lbl_UserPassWord11;
        private Label Lbl_UserName11;
        private Label Lbl_Port11;
        private Label Lbl_IP11;
        private ComboBox Cmb_Model11;
        private Label Lbl_Model11;
        private Label Lbl_DeviceID11;
        /// <summary>
        /// Set 10 has the same shape as set 12, including its IsRecord checkbox.
        /// </summary>
        private GroupBox Grp10;
        private Button Btn_Preview10;
        private TextBox Txt_MaxRecordDuration10;
        private TextBox Txt_UserPassWord10;
        private TextBox Txt_Port10;
        private TextBox Txt_MinRecordDuration10;
        private TextBox Txt_UserName10;
        private TextBox Txt_IP10;
        private TextBox Txt_DeviceID10;
        private CheckBox Chk_IsRecord10;
        private CheckBox Chk_Enble10;
        private Button Btn_Save10;
        private ComboBox Cmb_Binding10;
        private Label Lbl_Binding10;
        private Label Lbl_MaxRecordDuration10;
        private Label Lbl_MinRecordDuration10;
        private Label Lbl_UserPassWord10;
        private Label Lbl_UserName10;
        private Label Lbl_Port10;
        private Label Lbl_IP10;
        private ComboBox Cmb_Model10;
        private Label Lbl_Model10;
        private Label Lbl_DeviceID10;
        /// <summary>
        /// Set 9 is the lowest-numbered set that carries an IsRecord checkbox.
        /// </summary>
        private GroupBox Grp9;
        private Button Btn_Preview9;
        private TextBox Txt_MaxRecordDuration9;
        private TextBox Txt_UserPassWord9;
        private TextBox Txt_Port9;
        private TextBox Txt_MinRecordDuration9;
        private TextBox Txt_UserName9;
        private TextBox Txt_IP9;
        private TextBox Txt_DeviceID9;
        private CheckBox Chk_IsRecord9;
        private CheckBox Chk_Enble9;
        private Button Btn_Save9;
        private ComboBox Cmb_Binding9;
        private Label Lbl_Binding9;
        private Label Lbl_MaxRecordDuration9;
        private Label Lbl_MinRecordDuration9;
        private Label Lbl_UserPassWord9;
        private Label Lbl_UserName9;
        private Label Lbl_Port9;
        private Label Lbl_IP9;
        private ComboBox Cmb_Model9;
        private Label Lbl_Model9;
        private Label Lbl_DeviceID9;
        /// <summary>
        /// Sets 13 to 16 are declared as 16, 15, 14, 13. Each has the full set 12 shape, including
        /// IsRecord.
        /// </summary>
        private GroupBox Grp16;
        private Button Btn_Preview16;
        private TextBox Txt_MaxRecordDuration16;
        private TextBox Txt_UserPassWord16;
        private TextBox Txt_Port16;
        private TextBox Txt_MinRecordDuration16;
        private TextBox Txt_UserName16;
        private TextBox Txt_IP16;
        private TextBox Txt_DeviceID16;
        private CheckBox Chk_IsRecord16;
        private CheckBox Chk_Enble16;
        private Button Btn_Save16;
        private ComboBox Cmb_Binding16;
        private Label Lbl_Binding16;
        private Label Lbl_MaxRecordDuration16;
        private Label Lbl_MinRecordDuration16;
        private Label Lbl_UserPassWord16;
        private Label Lbl_UserName16;
        private Label Lbl_Port16;
        private Label Lbl_IP16;
        private ComboBox Cmb_Model16;
        private Label Lbl_Model16;
        private Label Lbl_DeviceID16;
        /// <summary>
        /// Set 15 has the same shape as set 16.
        /// </summary>
        private GroupBox Grp15;
        private Button Btn_Preview15;
        private TextBox Txt_MaxRecordDuration15;
        private TextBox Txt_UserPassWord15;
        private TextBox Txt_Port15;
        private TextBox Txt_MinRecordDuration15;
        private TextBox Txt_UserName15;
        private TextBox Txt_IP15;
        private TextBox Txt_DeviceID15;
        private CheckBox Chk_IsRecord15;
        private CheckBox Chk_Enble15;
        private Button Btn_Save15;
        private ComboBox Cmb_Binding15;
        private Label Lbl_Binding15;
        private Label Lbl_MaxRecordDuration15;
        private Label Lbl_MinRecordDuration15;
        private Label Lbl_UserPassWord15;
        private Label Lbl_UserName15;
        private Label Lbl_Port15;
        private Label Lbl_IP15;
        private ComboBox Cmb_Model15;
        private Label Lbl_Model15;
        private Label Lbl_DeviceID15;
        /// <summary>
        /// Set 14 has the same shape as set 16.
        /// </summary>
        private GroupBox Grp14;
        private Button Btn_Preview14;
        private TextBox Txt_MaxRecordDuration14;
        private TextBox Txt_UserPassWord14;
        private TextBox Txt_Port14;
        private TextBox Txt_MinRecordDuration14;
        private TextBox Txt_UserName14;
        private TextBox Txt_IP14;
        private TextBox Txt_DeviceID14;
        private CheckBox Chk_IsRecord14;
        private CheckBox Chk_Enble14;
        private Button Btn_Save14;
        private ComboBox Cmb_Binding14;
        private Label Lbl_Binding14;
        private Label Lbl_MaxRecordDuration14;
        private Label Lbl_MinRecordDuration14;
        private Label Lbl_UserPassWord14;
        private Label Lbl_UserName14;
        private Label Lbl_Port14;
        private Label Lbl_IP14;
        private ComboBox Cmb_Model14;
        private Label Lbl_Model14;
        private Label Lbl_DeviceID14;
        /// <summary>
        /// Set 13 closes the third run of four sets.
        /// </summary>
        private GroupBox Grp13;
        private Button Btn_Preview13;
        private TextBox Txt_MaxRecordDuration13;
        private TextBox Txt_UserPassWord13;
        private TextBox Txt_Port13;
        private TextBox Txt_MinRecordDuration13;
        private TextBox Txt_UserName13;
        private TextBox Txt_IP13;
        private TextBox Txt_DeviceID13;
        private CheckBox Chk_IsRecord13;
        private CheckBox Chk_Enble13;
        private Button Btn_Save13;
        private ComboBox Cmb_Binding13;
        private Label Lbl_Binding13;
        private Label Lbl_MaxRecordDuration13;
        private Label Lbl_MinRecordDuration13;
        private Label Lbl_UserPassWord13;
        private Label Lbl_UserName13;
        private Label Lbl_Port13;
        private Label Lbl_IP13;
        private ComboBox Cmb_Model13;
        private Label Lbl_Model13;
        private Label Lbl_DeviceID13;
        /// <summary>
        /// Sets 17 to 20 are declared as 20, 19, 18, 17, again with the IsRecord checkbox in each
        /// block.
        /// </summary>
        private GroupBox Grp20;
        private Button Btn_Preview20;
        private TextBox Txt_MaxRecordDuration20;
        private TextBox Txt_UserPassWord20;
        private TextBox Txt_Port20;
        private TextBox Txt_MinRecordDuration20;
        private TextBox Txt_UserName20;
        private TextBox Txt_IP20;
        private TextBox Txt_DeviceID20;
        private CheckBox Chk_IsRecord20;
        private CheckBox Chk_Enble20;
        private Button Btn_Save20;
        private ComboBox Cmb_Binding20;
        private Label Lbl_Binding20;
        private Label Lbl_MaxRecordDuration20;
        private Label Lbl_MinRecordDuration20;
        private Label Lbl_UserPassWord20;
        private Label Lbl_UserName20;
        private Label Lbl_Port20;
        private Label Lbl_IP20;
        private ComboBox Cmb_Model20;
        private Label Lbl_Model20;
        private Label Lbl_DeviceID20;
        /// <summary>
        /// Set 19 has the same shape as set 20.
        /// </summary>
        private GroupBox Grp19;
        private Button Btn_Preview19;
        private TextBox Txt_MaxRecordDuration19;
        private TextBox Txt_UserPassWord19;
        private TextBox Txt_Port19;
        private TextBox Txt_MinRecordDuration19;
        private TextBox Txt_UserName19;
        private TextBox Txt_IP19;
        private TextBox Txt_DeviceID19;
        private CheckBox Chk_IsRecord19;
        private CheckBox Chk_Enble19;
        private Button Btn_Save19;
        private ComboBox Cmb_Binding19;
        private Label Lbl_Binding19;
        private Label Lbl_MaxRecordDuration19;
        private Label Lbl_MinRecordDuration19;
        private Label Lbl_UserPassWord19;
        private Label Lbl_UserName19;
        private Label Lbl_Port19;
        private Label Lbl_IP19;
        private ComboBox Cmb_Model19;
        private Label Lbl_Model19;
        private Label Lbl_DeviceID19;
        /// <summary>
        /// Set 18 has the same shape as set 20.
        /// </summary>
        private GroupBox Grp18;
        private Button Btn_Preview18;
        private TextBox Txt_MaxRecordDuration18;
        private TextBox Txt_UserPassWord18;
        private TextBox Txt_Port18;
        private TextBox Txt_MinRecordDuration18;
        private TextBox Txt_UserName18;
        private TextBox Txt_IP18;
        private TextBox Txt_DeviceID18;
        private CheckBox Chk_IsRecord18;
        private CheckBox Chk_Enble18;
        private Button Btn_Save18;
        private ComboBox Cmb_Binding18;
        private Label Lbl_Binding18;
        private Label Lbl_MaxRecordDuration18;
        private Label Lbl_MinRecordDuration18;
        private Label Lbl_UserPassWord18;
        private Label Lbl_UserName18;
        private Label Lbl_Port18;
        private Label Lbl_IP18;
        private ComboBox Cmb_Model18;
        private Label Lbl_Model18;
        private Label Lbl_DeviceID18;
        /// <summary>
        /// Set 17 closes the fourth run of four sets.
        /// </summary>
        private GroupBox Grp17;
        private Button Btn_Preview17;
        private TextBox Txt_MaxRecordDuration17;
        private TextBox Txt_UserPassWord17;
        private TextBox Txt_Port17;
        private TextBox Txt_MinRecordDuration17;
        private TextBox Txt_UserName17;
        private TextBox Txt_IP17;
        private TextBox Txt_DeviceID17;
        private CheckBox Chk_IsRecord17;
        private CheckBox Chk_Enble17;
        private Button Btn_Save17;
        private ComboBox Cmb_Binding17;
        private Label Lbl_Binding17;
        private Label Lbl_MaxRecordDuration17;
        private Label Lbl_MinRecordDuration17;
        private Label Lbl_UserPassWord17;
        private Label Lbl_UserName17;
        private Label Lbl_Port17;
        private Label Lbl_IP17;
        private ComboBox Cmb_Model17;
        private Label Lbl_Model17;
        private Label Lbl_DeviceID17;
        /// <summary>
        /// Sets 21 to 24 are the last run, declared as 24, 23, 22, 21. Set 24 is the highest number
        /// for any control in this form.
        /// </summary>
        private GroupBox Grp24;
        private Button Btn_Preview24;
        private TextBox Txt_MaxRecordDuration24;
        private TextBox Txt_UserPassWord24;
        private TextBox Txt_Port24;
        private TextBox Txt_MinRecordDuration24;
        private TextBox Txt_UserName24;
        private TextBox Txt_IP24;
        private TextBox Txt_DeviceID24;
        private CheckBox Chk_IsRecord24;
        private CheckBox Chk_Enble24;
        private Button Btn_Save24;
        private ComboBox Cmb_Binding24;
        private Label Lbl_Binding24;
        private Label Lbl_MaxRecordDuration24;
        private Label Lbl_MinRecordDuration24;
        private Label Lbl_UserPassWord24;
        private Label Lbl_UserName24;
        private Label Lbl_Port24;
        private Label Lbl_IP24;
        private ComboBox Cmb_Model24;
        private Label Lbl_Model24;
        private Label Lbl_DeviceID24;
        /// <summary>
        /// Set 23 has the same shape as set 24.
        /// </summary>
        private GroupBox Grp23;
        private Button Btn_Preview23;
        private TextBox Txt_MaxRecordDuration23;
        private TextBox Txt_UserPassWord23;
        private TextBox Txt_Port23;
        private TextBox Txt_MinRecordDuration23;
        private TextBox Txt_UserName23;
        private TextBox Txt_IP23;
        private TextBox Txt_DeviceID23;
        private CheckBox Chk_IsRecord23;
        private CheckBox Chk_Enble23;
        private Button Btn_Save23;
        private ComboBox Cmb_Binding23;
        private Label Lbl_Binding23;
        private Label Lbl_MaxRecordDuration23;
        private Label Lbl_MinRecordDuration23;
        private Label Lbl_UserPassWord23;
        private Label Lbl_UserName23;
        private Label Lbl_Port23;
        private Label Lbl_IP23;
        private ComboBox Cmb_Model23;
        private Label Lbl_Model23;
        private Label Lbl_DeviceID23;
        /// <summary>
        /// Set 22 has the same shape as set 24.
        /// </summary>
        private GroupBox Grp22;
        private Button Btn_Preview22;
        private TextBox Txt_MaxRecordDuration22;
        private TextBox Txt_UserPassWord22;
        private TextBox Txt_Port22;
        private TextBox Txt_MinRecordDuration22;
        private TextBox Txt_UserName22;
        private TextBox Txt_IP22;
        private TextBox Txt_DeviceID22;
        private CheckBox Chk_IsRecord22;
        private CheckBox Chk_Enble22;
        private Button Btn_Save22;
        private ComboBox Cmb_Binding22;
        private Label Lbl_Binding22;
        private Label Lbl_MaxRecordDuration22;
        private Label Lbl_MinRecordDuration22;
        private Label Lbl_UserPassWord22;
        private Label Lbl_UserName22;
        private Label Lbl_Port22;
        private Label Lbl_IP22;
        private ComboBox Cmb_Model22;
        private Label Lbl_Model22;
        private Label Lbl_DeviceID22;
        /// <summary>
        /// Set 21 is the last complete block. Only the record duration controls of sets 2 and 1
        /// follow it.
        /// </summary>
        private GroupBox Grp21;
        private Button Btn_Preview21;
        private TextBox Txt_MaxRecordDuration21;
        private TextBox Txt_UserPassWord21;
        private TextBox Txt_Port21;
        private TextBox Txt_MinRecordDuration21;
        private TextBox Txt_UserName21;
        private TextBox Txt_IP21;
        private TextBox Txt_DeviceID21;
        private CheckBox Chk_IsRecord21;
        private CheckBox Chk_Enble21;
        private Button Btn_Save21;
        private ComboBox Cmb_Binding21;
        private Label Lbl_Binding21;
        private Label Lbl_MaxRecordDuration21;
        private Label Lbl_MinRecordDuration21;
        private Label Lbl_UserPassWord21;
        private Label Lbl_UserName21;
        private Label Lbl_Port21;
        private Label Lbl_IP21;
        private ComboBox Cmb_Model21;
        private Label Lbl_Model21;
        private Label Lbl_DeviceID21;
        /// <summary>
        /// These are set 2's record duration box and caption pairs. With them, every number from 1
        /// to 24 has both a Txt_MinRecordDuration and a Txt_MaxRecordDuration field, so the
        /// durations can be addressed uniformly by number.
        /// </summary>
        private TextBox Txt_MaxRecordDuration2;
        private TextBox Txt_MinRecordDuration2;
        private Label Lbl_MaxRecordDuration2;
        private Label Lbl_MinRecordDuration2;
        /// <summary>
        /// These are set 1's record duration controls, the last fields of the form. Minimum and
        /// maximum are separate strings, and nothing in these fields makes the minimum smaller than
        /// the maximum.
        /// </summary>
        private TextBox Txt_MaxRecordDuration1;
        private TextBox Txt_MinRecordDuration1;
        private Label Lbl_MaxRecordDuration1;
        private Label Lbl_MinRecordDuration1;

        #endregion

    }

}
