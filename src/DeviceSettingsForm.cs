/*
 * Declares a sealed Windows Forms form and the fields that hold its controls: tab pages, group
 * boxes, and many numbered blocks of text boxes, labels, combo boxes, check boxes, buttons and
 * radio buttons. No constructor, method or event handler appears here, so none of these lines
 * creates a control, sets a property or wires an event. Every reference field starts as null and
 * stays null until code of the class assigns it. The blocks follow a numbered naming pattern, so a
 * change to one block usually has to be repeated across its siblings, and their control counts
 * differ in places. A few fields are public, and those are the only controls other classes can
 * reach directly.
 */
using System.ComponentModel;
using System.Windows.Forms;

public sealed partial class DeviceSettingsForm : Form
{
    /// <summary>
    /// Holds a DeviceKind value that only this form can see. As a field it starts at the default of
    /// its type until something assigns it, so code reading it must not assume a particular kind
    /// has already been chosen.
    /// </summary>
    private DeviceKind deviceKind;
    /// <summary>
    /// One of two TabControl fields, the other being SettingsTabControl. A WinForms control has a
    /// single parent, so a tab page added to one of them cannot also appear in the other. Code that
    /// selects a tab must therefore go through the control that actually owns that page.
    /// </summary>
    private TabControl MainTabControl;
    /// <summary>
    /// Public and mutable, so any code holding the form can replace the array or change its
    /// elements. It is null until assigned, so reading Length or indexing it before then throws a
    /// NullReferenceException.
    /// </summary>
    public string[] messages;
    /// <summary>
    /// Typed as IContainer, which is why System.ComponentModel is imported. Because IContainer
    /// extends IDisposable, whatever is placed in it can be released as a unit with the form.
    /// </summary>
    private IContainer components;
    /// <summary>
    /// The second TabControl. Pages are shown only when they are in this control's or
    /// MainTabControl's TabPages collection; a TabPage field alone displays nothing.
    /// </summary>
    private TabControl SettingsTabControl;
    /// <summary>
    /// TabPage1 through TabPage6 are declared together, but declaration order does not decide which
    /// TabControl holds them or in what tab order they appear.
    /// </summary>
    private TabPage TabPage1;
    private TabPage TabPage2;
    /// <summary>
    /// Four generic group boxes whose names carry no block number, unlike the Panel, Unit, Mapping
    /// and Reader groups below.
    /// </summary>
    private GroupBox GroupBox1;
    private GroupBox GroupBox2;
    private GroupBox GroupBox3;
    private GroupBox GroupBox4;
    private TabPage TabPage3;
    private TabPage TabPage4;
    private TabPage TabPage5;
    private TabPage TabPage6;
    /// <summary>
    /// The first Panel block has 23 controls: one check box, one button, two combo boxes, seven
    /// labels and twelve text boxes (1 + 1 + 2 + 7 + 12 = 23).
    /// </summary>
    private CheckBox Panel1CheckBox;
    private Button Panel1Button;
    private ComboBox Panel1ComboBox1;
    private Label Panel1Label1;
    private Label Panel1Label2;
    private Label Panel1Label3;
    private Label Panel1Label4;
    private Label Panel1Label5;
    /// <summary>
    /// Each Panel block's second combo box is declared between its labels. Field order has no
    /// effect on layout or tab order.
    /// </summary>
    private ComboBox Panel1ComboBox2;
    private Label Panel1Label6;
    private Label Panel1Label7;
    /// <summary>
    /// Panel1 is the only panel with twelve text boxes. Code indexing text boxes by number must not
    /// assume Panel1TextBox8 to Panel1TextBox12 have counterparts in other panels.
    /// </summary>
    private TextBox Panel1TextBox1;
    private TextBox Panel1TextBox2;
    private TextBox Panel1TextBox3;
    private TextBox Panel1TextBox4;
    private TextBox Panel1TextBox5;
    private TextBox Panel1TextBox6;
    private TextBox Panel1TextBox7;
    private TextBox Panel1TextBox8;
    private TextBox Panel1TextBox9;
    private TextBox Panel1TextBox10;
    private TextBox Panel1TextBox11;
    private TextBox Panel1TextBox12;
    /// <summary>
    /// The Panel2 block has 20 controls: a check box, a button, two combo boxes, nine labels and
    /// seven text boxes. Label numbering restarts for each panel, so Panel2Label8 and Panel2Label9
    /// have no Panel1 match.
    /// </summary>
    private CheckBox Panel2CheckBox;
    private Button Panel2Button;
    private ComboBox Panel2ComboBox1;
    private Label Panel2Label1;
    private Label Panel2Label2;
    private Label Panel2Label3;
    private Label Panel2Label4;
    private Label Panel2Label5;
    private Label Panel2Label6;
    private Label Panel2Label7;
    private ComboBox Panel2ComboBox2;
    private Label Panel2Label8;
    private Label Panel2Label9;
    /// <summary>
    /// Panel2 stops at seven text boxes, five fewer than Panel1.
    /// </summary>
    private TextBox Panel2TextBox1;
    private TextBox Panel2TextBox2;
    private TextBox Panel2TextBox3;
    private TextBox Panel2TextBox4;
    private TextBox Panel2TextBox5;
    private TextBox Panel2TextBox6;
    private TextBox Panel2TextBox7;
    /// <summary>
    /// Panel3 mirrors Panel2's nine labels and two combo boxes but has only five text boxes, so the
    /// block totals 18 controls.
    /// </summary>
    private CheckBox Panel3CheckBox;
    private Button Panel3Button;
    private ComboBox Panel3ComboBox1;
    private Label Panel3Label1;
    private Label Panel3Label2;
    private Label Panel3Label3;
    private Label Panel3Label4;
    private Label Panel3Label5;
    private Label Panel3Label6;
    private Label Panel3Label7;
    private ComboBox Panel3ComboBox2;
    private Label Panel3Label8;
    private Label Panel3Label9;
    private TextBox Panel3TextBox1;
    private TextBox Panel3TextBox2;
    private TextBox Panel3TextBox3;
    private TextBox Panel3TextBox4;
    private TextBox Panel3TextBox5;
    /// <summary>
    /// Panel4 has no text boxes at all, only 12 controls: a check box, a button, two combo boxes
    /// and seven labels. A loop over panels 1 to 4 that touches text boxes must treat this panel as
    /// having none.
    /// </summary>
    private CheckBox Panel4CheckBox;
    private Button Panel4Button;
    private ComboBox Panel4ComboBox1;
    private Label Panel4Label1;
    private Label Panel4Label2;
    private Label Panel4Label3;
    private Label Panel4Label4;
    private Label Panel4Label5;
    private ComboBox Panel4ComboBox2;
    private Label Panel4Label6;
    private Label Panel4Label7;
    /// <summary>
    /// Four command buttons declared outside any numbered block.
    /// </summary>
    private Button CommandButton1;
    private Button CommandButton2;
    private Button CommandButton3;
    private Button CommandButton4;
    /// <summary>
    /// Unit1 opens the Unit pattern: a group box plus two buttons, seven text boxes, one check box,
    /// two combo boxes and nine labels, 21 controls inside the group. Units 2 to 4 repeat exactly
    /// this shape.
    /// </summary>
    private GroupBox Unit1GroupBox;
    private Button Unit1Button1;
    private TextBox Unit1TextBox1;
    private TextBox Unit1TextBox2;
    private TextBox Unit1TextBox3;
    private TextBox Unit1TextBox4;
    private TextBox Unit1TextBox5;
    private TextBox Unit1TextBox6;
    private TextBox Unit1TextBox7;
    /// <summary>
    /// Units 1 to 4 and 21 to 28 carry a single check box. Only units 5 to 20 add a second one.
    /// </summary>
    private CheckBox Unit1CheckBox1;
    private Button Unit1Button2;
    /// <summary>
    /// The first combo box of each unit is followed by seven labels and the second by two. The same
    /// split recurs in units 1 to 28.
    /// </summary>
    private ComboBox Unit1ComboBox1;
    private Label Unit1Label1;
    private Label Unit1Label2;
    private Label Unit1Label3;
    private Label Unit1Label4;
    private Label Unit1Label5;
    private Label Unit1Label6;
    private Label Unit1Label7;
    private ComboBox Unit1ComboBox2;
    private Label Unit1Label8;
    private Label Unit1Label9;
    /// <summary>
    /// Unit2 matches Unit1 member for member, so a change made to Unit1's controls normally has to
    /// be made here too.
    /// </summary>
    private GroupBox Unit2GroupBox;
    private Button Unit2Button1;
    private TextBox Unit2TextBox1;
    private TextBox Unit2TextBox2;
    private TextBox Unit2TextBox3;
    private TextBox Unit2TextBox4;
    private TextBox Unit2TextBox5;
    private TextBox Unit2TextBox6;
    private TextBox Unit2TextBox7;
    private CheckBox Unit2CheckBox1;
    private Button Unit2Button2;
    private ComboBox Unit2ComboBox1;
    private Label Unit2Label1;
    private Label Unit2Label2;
    private Label Unit2Label3;
    private Label Unit2Label4;
    private Label Unit2Label5;
    private Label Unit2Label6;
    private Label Unit2Label7;
    private ComboBox Unit2ComboBox2;
    private Label Unit2Label8;
    private Label Unit2Label9;
    /// <summary>
    /// Unit3 matches Unit1's 21-control shape.
    /// </summary>
    private GroupBox Unit3GroupBox;
    private Button Unit3Button1;
    private TextBox Unit3TextBox1;
    private TextBox Unit3TextBox2;
    private TextBox Unit3TextBox3;
    private TextBox Unit3TextBox4;
    private TextBox Unit3TextBox5;
    private TextBox Unit3TextBox6;
    private TextBox Unit3TextBox7;
    private CheckBox Unit3CheckBox1;
    private Button Unit3Button2;
    private ComboBox Unit3ComboBox1;
    private Label Unit3Label1;
    private Label Unit3Label2;
    private Label Unit3Label3;
    private Label Unit3Label4;
    private Label Unit3Label5;
    private Label Unit3Label6;
    private Label Unit3Label7;
    private ComboBox Unit3ComboBox2;
    private Label Unit3Label8;
    private Label Unit3Label9;
    /// <summary>
    /// Unit4 is the last single-check-box unit before the two-check-box run begins with Unit5.
    /// </summary>
    private GroupBox Unit4GroupBox;
    private Button Unit4Button1;
    private TextBox Unit4TextBox1;
    private TextBox Unit4TextBox2;
    private TextBox Unit4TextBox3;
    private TextBox Unit4TextBox4;
    private TextBox Unit4TextBox5;
    private TextBox Unit4TextBox6;
    private TextBox Unit4TextBox7;
    private CheckBox Unit4CheckBox1;
    private Button Unit4Button2;
    private ComboBox Unit4ComboBox1;
    private Label Unit4Label1;
    private Label Unit4Label2;
    private Label Unit4Label3;
    private Label Unit4Label4;
    private Label Unit4Label5;
    private Label Unit4Label6;
    private Label Unit4Label7;
    private ComboBox Unit4ComboBox2;
    private Label Unit4Label8;
    private Label Unit4Label9;
    /// <summary>
    /// Unit5 adds a second check box, giving 22 controls inside its group. The same holds for every
    /// unit through Unit20, 16 units in all (20 − 5 + 1).
    /// </summary>
    private GroupBox Unit5GroupBox;
    private Button Unit5Button1;
    private TextBox Unit5TextBox1;
    private TextBox Unit5TextBox2;
    private TextBox Unit5TextBox3;
    private TextBox Unit5TextBox4;
    private TextBox Unit5TextBox5;
    private TextBox Unit5TextBox6;
    private TextBox Unit5TextBox7;
    private CheckBox Unit5CheckBox1;
    /// <summary>
    /// Only units 5 to 20 declare CheckBox2. Code looping over all 28 units and touching CheckBox2
    /// must skip the other 12 units, where no such field exists.
    /// </summary>
    private CheckBox Unit5CheckBox2;
    private Button Unit5Button2;
    private ComboBox Unit5ComboBox1;
    private Label Unit5Label1;
    private Label Unit5Label2;
    private Label Unit5Label3;
    private Label Unit5Label4;
    private Label Unit5Label5;
    private Label Unit5Label6;
    private Label Unit5Label7;
    private ComboBox Unit5ComboBox2;
    private Label Unit5Label8;
    private Label Unit5Label9;
    /// <summary>
    /// Unit6 follows Unit5's 22-control shape, including the second check box.
    /// </summary>
    private GroupBox Unit6GroupBox;
    private Button Unit6Button1;
    private TextBox Unit6TextBox1;
    private TextBox Unit6TextBox2;
    private TextBox Unit6TextBox3;
    private TextBox Unit6TextBox4;
    private TextBox Unit6TextBox5;
    private TextBox Unit6TextBox6;
    private TextBox Unit6TextBox7;
    private CheckBox Unit6CheckBox1;
    private CheckBox Unit6CheckBox2;
    private Button Unit6Button2;
    private ComboBox Unit6ComboBox1;
    private Label Unit6Label1;
    private Label Unit6Label2;
    private Label Unit6Label3;
    private Label Unit6Label4;
    private Label Unit6Label5;
    private Label Unit6Label6;
    private Label Unit6Label7;
    private ComboBox Unit6ComboBox2;
    private Label Unit6Label8;
    private Label Unit6Label9;
    /// <summary>
    /// Unit7 follows the same two-check-box shape as Unit5.
    /// </summary>
    private GroupBox Unit7GroupBox;
    private Button Unit7Button1;
    private TextBox Unit7TextBox1;
    private TextBox Unit7TextBox2;
    private TextBox Unit7TextBox3;
    private TextBox Unit7TextBox4;
    private TextBox Unit7TextBox5;
    private TextBox Unit7TextBox6;
    private TextBox Unit7TextBox7;
    private CheckBox Unit7CheckBox1;
    private CheckBox Unit7CheckBox2;
    private Button Unit7Button2;
    private ComboBox Unit7ComboBox1;
    private Label Unit7Label1;
    private Label Unit7Label2;
    private Label Unit7Label3;
    private Label Unit7Label4;
    private Label Unit7Label5;
    private Label Unit7Label6;
    private Label Unit7Label7;
    private ComboBox Unit7ComboBox2;
    private Label Unit7Label8;
    private Label Unit7Label9;
    private GroupBox Unit8GroupBox;
    private Button Unit8Button1;
    private TextBox Unit8TextBox1;
    private TextBox Unit8TextBox2;
    private TextBox Unit8TextBox3;
    private TextBox Unit8TextBox4;
    private TextBox Unit8TextBox5;
    private TextBox Unit8TextBox6;
    private TextBox Unit8TextBox7;
    private CheckBox Unit8CheckBox1;
    private CheckBox Unit8CheckBox2;
    private Button Unit8Button2;
    private ComboBox Unit8ComboBox1;
    private Label Unit8Label1;
    private Label Unit8Label2;
    private Label Unit8Label3;
    private Label Unit8Label4;
    private Label Unit8Label5;
    private Label Unit8Label6;
    private Label Unit8Label7;
    private ComboBox Unit8ComboBox2;
    private Label Unit8Label8;
    private Label Unit8Label9;
    private GroupBox Unit9GroupBox;
    private Button Unit9Button1;
    private TextBox Unit9TextBox1;
    private TextBox Unit9TextBox2;
    private TextBox Unit9TextBox3;
    private TextBox Unit9TextBox4;
    private TextBox Unit9TextBox5;
    private TextBox Unit9TextBox6;
    private TextBox Unit9TextBox7;
    private CheckBox Unit9CheckBox1;
    private CheckBox Unit9CheckBox2;
    private Button Unit9Button2;
    private ComboBox Unit9ComboBox1;
    private Label Unit9Label1;
    private Label Unit9Label2;
    private Label Unit9Label3;
    private Label Unit9Label4;
    private Label Unit9Label5;
    private Label Unit9Label6;
    private Label Unit9Label7;
    private ComboBox Unit9ComboBox2;
    private Label Unit9Label8;
    private Label Unit9Label9;
    /// <summary>
    /// Unit10 begins the two-digit unit names. A lookup by the name prefix "Unit1" also matches
    /// Unit10 to Unit19, 11 blocks in total, so exact prefixes such as "Unit1GroupBox" or
    /// "Unit1Label" are needed to single out Unit1.
    /// </summary>
    private GroupBox Unit10GroupBox;
    private Button Unit10Button1;
    private TextBox Unit10TextBox1;
    private TextBox Unit10TextBox2;
    private TextBox Unit10TextBox3;
    private TextBox Unit10TextBox4;
    private TextBox Unit10TextBox5;
    private TextBox Unit10TextBox6;
    private TextBox Unit10TextBox7;
    private CheckBox Unit10CheckBox1;
    private CheckBox Unit10CheckBox2;
    private Button Unit10Button2;
    private ComboBox Unit10ComboBox1;
    private Label Unit10Label1;
    private Label Unit10Label2;
    private Label Unit10Label3;
    private Label Unit10Label4;
    private Label Unit10Label5;
    private Label Unit10Label6;
    private Label Unit10Label7;
    private ComboBox Unit10ComboBox2;
    private Label Unit10Label8;
    private Label Unit10Label9;
    /// <summary>
    /// Unit11 continues the two-check-box shape.
    /// </summary>
    private GroupBox Unit11GroupBox;
    private Button Unit11Button1;
    private TextBox Unit11TextBox1;
    private TextBox Unit11TextBox2;
    private TextBox Unit11TextBox3;
    private TextBox Unit11TextBox4;
    private TextBox Unit11TextBox5;
    private TextBox Unit11TextBox6;
    private TextBox Unit11TextBox7;
    private CheckBox Unit11CheckBox1;
    private CheckBox Unit11CheckBox2;
    private Button Unit11Button2;
    private ComboBox Unit11ComboBox1;
    private Label Unit11Label1;
    private Label Unit11Label2;
    private Label Unit11Label3;
    private Label Unit11Label4;
    private Label Unit11Label5;
    private Label Unit11Label6;
    private Label Unit11Label7;
    private ComboBox Unit11ComboBox2;
    private Label Unit11Label8;
    private Label Unit11Label9;
    private GroupBox Unit12GroupBox;
    private Button Unit12Button1;
    private TextBox Unit12TextBox1;
    private TextBox Unit12TextBox2;
    private TextBox Unit12TextBox3;
    private TextBox Unit12TextBox4;
    private TextBox Unit12TextBox5;
    private TextBox Unit12TextBox6;
    private TextBox Unit12TextBox7;
    private CheckBox Unit12CheckBox1;
    private CheckBox Unit12CheckBox2;
    private Button Unit12Button2;
    private ComboBox Unit12ComboBox1;
    private Label Unit12Label1;
    private Label Unit12Label2;
    private Label Unit12Label3;
    private Label Unit12Label4;
    private Label Unit12Label5;
    private Label Unit12Label6;
    private Label Unit12Label7;
    private ComboBox Unit12ComboBox2;
    private Label Unit12Label8;
    private Label Unit12Label9;
    private GroupBox Unit13GroupBox;
    private Button Unit13Button1;
    private TextBox Unit13TextBox1;
    private TextBox Unit13TextBox2;
    private TextBox Unit13TextBox3;
    private TextBox Unit13TextBox4;
    private TextBox Unit13TextBox5;
    private TextBox Unit13TextBox6;
    private TextBox Unit13TextBox7;
    private CheckBox Unit13CheckBox1;
    private CheckBox Unit13CheckBox2;
    private Button Unit13Button2;
    private ComboBox Unit13ComboBox1;
    private Label Unit13Label1;
    private Label Unit13Label2;
    private Label Unit13Label3;
    private Label Unit13Label4;
    private Label Unit13Label5;
    private Label Unit13Label6;
    private Label Unit13Label7;
    private ComboBox Unit13ComboBox2;
    private Label Unit13Label8;
    private Label Unit13Label9;
    private GroupBox Unit14GroupBox;
    private Button Unit14Button1;
    private TextBox Unit14TextBox1;
    private TextBox Unit14TextBox2;
    private TextBox Unit14TextBox3;
    private TextBox Unit14TextBox4;
    private TextBox Unit14TextBox5;
    private TextBox Unit14TextBox6;
    private TextBox Unit14TextBox7;
    private CheckBox Unit14CheckBox1;
    private CheckBox Unit14CheckBox2;
    private Button Unit14Button2;
    private ComboBox Unit14ComboBox1;
    private Label Unit14Label1;
    private Label Unit14Label2;
    private Label Unit14Label3;
    private Label Unit14Label4;
    private Label Unit14Label5;
    private Label Unit14Label6;
    private Label Unit14Label7;
    private ComboBox Unit14ComboBox2;
    private Label Unit14Label8;
    private Label Unit14Label9;
    private GroupBox Unit15GroupBox;
    private Button Unit15Button1;
    private TextBox Unit15TextBox1;
    private TextBox Unit15TextBox2;
    private TextBox Unit15TextBox3;
    private TextBox Unit15TextBox4;
    private TextBox Unit15TextBox5;
    private TextBox Unit15TextBox6;
    private TextBox Unit15TextBox7;
    private CheckBox Unit15CheckBox1;
    private CheckBox Unit15CheckBox2;
    private Button Unit15Button2;
    private ComboBox Unit15ComboBox1;
    private Label Unit15Label1;
    private Label Unit15Label2;
    private Label Unit15Label3;
    private Label Unit15Label4;
    private Label Unit15Label5;
    private Label Unit15Label6;
    private Label Unit15Label7;
    private ComboBox Unit15ComboBox2;
    private Label Unit15Label8;
    private Label Unit15Label9;
    private GroupBox Unit16GroupBox;
    private Button Unit16Button1;
    private TextBox Unit16TextBox1;
    private TextBox Unit16TextBox2;
    private TextBox Unit16TextBox3;
    private TextBox Unit16TextBox4;
    private TextBox Unit16TextBox5;
    private TextBox Unit16TextBox6;
    private TextBox Unit16TextBox7;
    private CheckBox Unit16CheckBox1;
    private CheckBox Unit16CheckBox2;
    private Button Unit16Button2;
    private ComboBox Unit16ComboBox1;
    private Label Unit16Label1;
    private Label Unit16Label2;
    private Label Unit16Label3;
    private Label Unit16Label4;
    private Label Unit16Label5;
    private Label Unit16Label6;
    private Label Unit16Label7;
    private ComboBox Unit16ComboBox2;
    private Label Unit16Label8;
    private Label Unit16Label9;
    private GroupBox Unit17GroupBox;
    private Button Unit17Button1;
    private TextBox Unit17TextBox1;
    private TextBox Unit17TextBox2;
    private TextBox Unit17TextBox3;
    private TextBox Unit17TextBox4;
    private TextBox Unit17TextBox5;
    private TextBox Unit17TextBox6;
    private TextBox Unit17TextBox7;
    private CheckBox Unit17CheckBox1;
    private CheckBox Unit17CheckBox2;
    private Button Unit17Button2;
    private ComboBox Unit17ComboBox1;
    private Label Unit17Label1;
    private Label Unit17Label2;
    private Label Unit17Label3;
    private Label Unit17Label4;
    private Label Unit17Label5;
    private Label Unit17Label6;
    private Label Unit17Label7;
    private ComboBox Unit17ComboBox2;
    private Label Unit17Label8;
    private Label Unit17Label9;
    private GroupBox Unit18GroupBox;
    private Button Unit18Button1;
    private TextBox Unit18TextBox1;
    private TextBox Unit18TextBox2;
    private TextBox Unit18TextBox3;
    private TextBox Unit18TextBox4;
    private TextBox Unit18TextBox5;
    private TextBox Unit18TextBox6;
    private TextBox Unit18TextBox7;
    private CheckBox Unit18CheckBox1;
    private CheckBox Unit18CheckBox2;
    private Button Unit18Button2;
    private ComboBox Unit18ComboBox1;
    private Label Unit18Label1;
    private Label Unit18Label2;
    private Label Unit18Label3;
    private Label Unit18Label4;
    private Label Unit18Label5;
    private Label Unit18Label6;
    private Label Unit18Label7;
    private ComboBox Unit18ComboBox2;
    private Label Unit18Label8;
    private Label Unit18Label9;
    private GroupBox Unit19GroupBox;
    private Button Unit19Button1;
    private TextBox Unit19TextBox1;
    private TextBox Unit19TextBox2;
    private TextBox Unit19TextBox3;
    private TextBox Unit19TextBox4;
    private TextBox Unit19TextBox5;
    private TextBox Unit19TextBox6;
    private TextBox Unit19TextBox7;
    private CheckBox Unit19CheckBox1;
    private CheckBox Unit19CheckBox2;
    private Button Unit19Button2;
    private ComboBox Unit19ComboBox1;
    private Label Unit19Label1;
    private Label Unit19Label2;
    private Label Unit19Label3;
    private Label Unit19Label4;
    private Label Unit19Label5;
    private Label Unit19Label6;
    private Label Unit19Label7;
    private ComboBox Unit19ComboBox2;
    private Label Unit19Label8;
    private Label Unit19Label9;
    /// <summary>
    /// Unit20 is the last unit with two check boxes. From Unit21 on, blocks return to Unit1's
    /// single-check-box layout.
    /// </summary>
    private GroupBox Unit20GroupBox;
    private Button Unit20Button1;
    private TextBox Unit20TextBox1;
    private TextBox Unit20TextBox2;
    private TextBox Unit20TextBox3;
    private TextBox Unit20TextBox4;
    private TextBox Unit20TextBox5;
    private TextBox Unit20TextBox6;
    private TextBox Unit20TextBox7;
    private CheckBox Unit20CheckBox1;
    private CheckBox Unit20CheckBox2;
    private Button Unit20Button2;
    private ComboBox Unit20ComboBox1;
    private Label Unit20Label1;
    private Label Unit20Label2;
    private Label Unit20Label3;
    private Label Unit20Label4;
    private Label Unit20Label5;
    private Label Unit20Label6;
    private Label Unit20Label7;
    private ComboBox Unit20ComboBox2;
    private Label Unit20Label8;
    private Label Unit20Label9;
    /// <summary>
    /// Four extra text boxes and four extra labels, declared in alternating pairs rather than
    /// inside a numbered block.
    /// </summary>
    private TextBox ExtraTextBox1;
    private TextBox ExtraTextBox2;
    private Label ExtraLabel1;
    private Label ExtraLabel2;
    private TextBox ExtraTextBox3;
    private TextBox ExtraTextBox4;
    private Label ExtraLabel3;
    private Label ExtraLabel4;
    /// <summary>
    /// TabPage7 is declared just before Units 21 to 24, but declaration order alone does not place
    /// those group boxes on this page.
    /// </summary>
    private TabPage TabPage7;
    /// <summary>
    /// Unit21 returns to the single-check-box shape of Unit1, 21 controls inside its group. Units
    /// 22 to 28 share it.
    /// </summary>
    private GroupBox Unit21GroupBox;
    private Button Unit21Button1;
    private TextBox Unit21TextBox1;
    private TextBox Unit21TextBox2;
    private TextBox Unit21TextBox3;
    private TextBox Unit21TextBox4;
    private TextBox Unit21TextBox5;
    private TextBox Unit21TextBox6;
    private TextBox Unit21TextBox7;
    private CheckBox Unit21CheckBox1;
    private Button Unit21Button2;
    private ComboBox Unit21ComboBox1;
    private Label Unit21Label1;
    private Label Unit21Label2;
    private Label Unit21Label3;
    private Label Unit21Label4;
    private Label Unit21Label5;
    private Label Unit21Label6;
    private Label Unit21Label7;
    private ComboBox Unit21ComboBox2;
    private Label Unit21Label8;
    private Label Unit21Label9;
    /// <summary>
    /// Unit22 matches Unit21's layout.
    /// </summary>
    private GroupBox Unit22GroupBox;
    private Button Unit22Button1;
    private TextBox Unit22TextBox1;
    private TextBox Unit22TextBox2;
    private TextBox Unit22TextBox3;
    private TextBox Unit22TextBox4;
    private TextBox Unit22TextBox5;
    private TextBox Unit22TextBox6;
    private TextBox Unit22TextBox7;
    private CheckBox Unit22CheckBox1;
    private Button Unit22Button2;
    private ComboBox Unit22ComboBox1;
    private Label Unit22Label1;
    private Label Unit22Label2;
    private Label Unit22Label3;
    private Label Unit22Label4;
    private Label Unit22Label5;
    private Label Unit22Label6;
    private Label Unit22Label7;
    private ComboBox Unit22ComboBox2;
    private Label Unit22Label8;
    private Label Unit22Label9;
    private GroupBox Unit23GroupBox;
    private Button Unit23Button1;
    private TextBox Unit23TextBox1;
    private TextBox Unit23TextBox2;
    private TextBox Unit23TextBox3;
    private TextBox Unit23TextBox4;
    private TextBox Unit23TextBox5;
    private TextBox Unit23TextBox6;
    private TextBox Unit23TextBox7;
    private CheckBox Unit23CheckBox1;
    private Button Unit23Button2;
    private ComboBox Unit23ComboBox1;
    private Label Unit23Label1;
    private Label Unit23Label2;
    private Label Unit23Label3;
    private Label Unit23Label4;
    private Label Unit23Label5;
    private Label Unit23Label6;
    private Label Unit23Label7;
    private ComboBox Unit23ComboBox2;
    private Label Unit23Label8;
    private Label Unit23Label9;
    private GroupBox Unit24GroupBox;
    private Button Unit24Button1;
    private TextBox Unit24TextBox1;
    private TextBox Unit24TextBox2;
    private TextBox Unit24TextBox3;
    private TextBox Unit24TextBox4;
    private TextBox Unit24TextBox5;
    private TextBox Unit24TextBox6;
    private TextBox Unit24TextBox7;
    private CheckBox Unit24CheckBox1;
    private Button Unit24Button2;
    private ComboBox Unit24ComboBox1;
    private Label Unit24Label1;
    private Label Unit24Label2;
    private Label Unit24Label3;
    private Label Unit24Label4;
    private Label Unit24Label5;
    private Label Unit24Label6;
    private Label Unit24Label7;
    private ComboBox Unit24ComboBox2;
    private Label Unit24Label8;
    private Label Unit24Label9;
    /// <summary>
    /// TabPage8 is declared just before Units 25 to 28. Where the controls actually sit depends on
    /// code that adds them to pages.
    /// </summary>
    private TabPage TabPage8;
    /// <summary>
    /// Unit25 repeats the single-check-box layout, as do Units 26 to 28, which close the unit
    /// series.
    /// </summary>
    private GroupBox Unit25GroupBox;
    private Button Unit25Button1;
    private TextBox Unit25TextBox1;
    private TextBox Unit25TextBox2;
    private TextBox Unit25TextBox3;
    private TextBox Unit25TextBox4;
    private TextBox Unit25TextBox5;
    private TextBox Unit25TextBox6;
    private TextBox Unit25TextBox7;
    private CheckBox Unit25CheckBox1;
    private Button Unit25Button2;
    private ComboBox Unit25ComboBox1;
    private Label Unit25Label1;
    private Label Unit25Label2;
    private Label Unit25Label3;
    private Label Unit25Label4;
    private Label Unit25Label5;
    private Label Unit25Label6;
    private Label Unit25Label7;
    private ComboBox Unit25ComboBox2;
    private Label Unit25Label8;
    private Label Unit25Label9;
    private GroupBox Unit26GroupBox;
    private Button Unit26Button1;
    private TextBox Unit26TextBox1;
    private TextBox Unit26TextBox2;
    private TextBox Unit26TextBox3;
    private TextBox Unit26TextBox4;
    private TextBox Unit26TextBox5;
    private TextBox Unit26TextBox6;
    private TextBox Unit26TextBox7;
    private CheckBox Unit26CheckBox1;
    private Button Unit26Button2;
    private ComboBox Unit26ComboBox1;
    private Label Unit26Label1;
    private Label Unit26Label2;
    private Label Unit26Label3;
    private Label Unit26Label4;
    private Label Unit26Label5;
    private Label Unit26Label6;
    private Label Unit26Label7;
    private ComboBox Unit26ComboBox2;
    private Label Unit26Label8;
    private Label Unit26Label9;
    private GroupBox Unit27GroupBox;
    private Button Unit27Button1;
    private TextBox Unit27TextBox1;
    private TextBox Unit27TextBox2;
    private TextBox Unit27TextBox3;
    private TextBox Unit27TextBox4;
    private TextBox Unit27TextBox5;
    private TextBox Unit27TextBox6;
    private TextBox Unit27TextBox7;
    private CheckBox Unit27CheckBox1;
    private Button Unit27Button2;
    private ComboBox Unit27ComboBox1;
    private Label Unit27Label1;
    private Label Unit27Label2;
    private Label Unit27Label3;
    private Label Unit27Label4;
    private Label Unit27Label5;
    private Label Unit27Label6;
    private Label Unit27Label7;
    private ComboBox Unit27ComboBox2;
    private Label Unit27Label8;
    private Label Unit27Label9;
    private GroupBox Unit28GroupBox;
    private Button Unit28Button1;
    private TextBox Unit28TextBox1;
    private TextBox Unit28TextBox2;
    private TextBox Unit28TextBox3;
    private TextBox Unit28TextBox4;
    private TextBox Unit28TextBox5;
    private TextBox Unit28TextBox6;
    private TextBox Unit28TextBox7;
    private CheckBox Unit28CheckBox1;
    private Button Unit28Button2;
    private ComboBox Unit28ComboBox1;
    private Label Unit28Label1;
    private Label Unit28Label2;
    private Label Unit28Label3;
    private Label Unit28Label4;
    private Label Unit28Label5;
    private Label Unit28Label6;
    private Label Unit28Label7;
    private ComboBox Unit28ComboBox2;
    private Label Unit28Label8;
    private Label Unit28Label9;
    /// <summary>
    /// Mapping1 starts eight Mapping groups, each with six combo boxes and six labels, 48 combo
    /// boxes and 48 labels across all eight. In Mapping1 the combo boxes are declared before their
    /// labels; from Mapping2 on the order is reversed, which has no runtime effect.
    /// </summary>
    private GroupBox Mapping1GroupBox;
    private ComboBox Mapping1ComboBox1;
    private Label Mapping1Label1;
    private ComboBox Mapping1ComboBox2;
    private Label Mapping1Label2;
    private ComboBox Mapping1ComboBox3;
    private Label Mapping1Label3;
    private ComboBox Mapping1ComboBox4;
    private Label Mapping1Label4;
    private Label Mapping1Label5;
    private ComboBox Mapping1ComboBox5;
    private Label Mapping1Label6;
    private ComboBox Mapping1ComboBox6;
    /// <summary>
    /// Mapping2 to Mapping8 pair LabelN with ComboBoxN in the same order, N running from 1 to 6.
    /// </summary>
    private GroupBox Mapping2GroupBox;
    private Label Mapping2Label1;
    private ComboBox Mapping2ComboBox1;
    private Label Mapping2Label2;
    private ComboBox Mapping2ComboBox2;
    private Label Mapping2Label3;
    private ComboBox Mapping2ComboBox3;
    private Label Mapping2Label4;
    private ComboBox Mapping2ComboBox4;
    private Label Mapping2Label5;
    private ComboBox Mapping2ComboBox5;
    private Label Mapping2Label6;
    private ComboBox Mapping2ComboBox6;
    private GroupBox Mapping3GroupBox;
    private Label Mapping3Label1;
    private ComboBox Mapping3ComboBox1;
    private Label Mapping3Label2;
    private ComboBox Mapping3ComboBox2;
    private Label Mapping3Label3;
    private ComboBox Mapping3ComboBox3;
    private Label Mapping3Label4;
    private ComboBox Mapping3ComboBox4;
    private Label Mapping3Label5;
    private ComboBox Mapping3ComboBox5;
    private Label Mapping3Label6;
    private ComboBox Mapping3ComboBox6;
    private GroupBox Mapping4GroupBox;
    private Label Mapping4Label1;
    private ComboBox Mapping4ComboBox1;
    private Label Mapping4Label2;
    private ComboBox Mapping4ComboBox2;
    private Label Mapping4Label3;
    private ComboBox Mapping4ComboBox3;
    private Label Mapping4Label4;
    private ComboBox Mapping4ComboBox4;
    private Label Mapping4Label5;
    private ComboBox Mapping4ComboBox5;
    private Label Mapping4Label6;
    private ComboBox Mapping4ComboBox6;
    private GroupBox Mapping5GroupBox;
    private Label Mapping5Label1;
    private ComboBox Mapping5ComboBox1;
    private Label Mapping5Label2;
    private ComboBox Mapping5ComboBox2;
    private Label Mapping5Label3;
    private ComboBox Mapping5ComboBox3;
    private Label Mapping5Label4;
    private ComboBox Mapping5ComboBox4;
    private Label Mapping5Label5;
    private ComboBox Mapping5ComboBox5;
    private Label Mapping5Label6;
    private ComboBox Mapping5ComboBox6;
    private GroupBox Mapping6GroupBox;
    private Label Mapping6Label1;
    private ComboBox Mapping6ComboBox1;
    private Label Mapping6Label2;
    private ComboBox Mapping6ComboBox2;
    private Label Mapping6Label3;
    private ComboBox Mapping6ComboBox3;
    private Label Mapping6Label4;
    private ComboBox Mapping6ComboBox4;
    private Label Mapping6Label5;
    private ComboBox Mapping6ComboBox5;
    private Label Mapping6Label6;
    private ComboBox Mapping6ComboBox6;
    private GroupBox Mapping7GroupBox;
    private Label Mapping7Label1;
    private ComboBox Mapping7ComboBox1;
    private Label Mapping7Label2;
    private ComboBox Mapping7ComboBox2;
    private Label Mapping7Label3;
    private ComboBox Mapping7ComboBox3;
    private Label Mapping7Label4;
    private ComboBox Mapping7ComboBox4;
    private Label Mapping7Label5;
    private ComboBox Mapping7ComboBox5;
    private Label Mapping7Label6;
    private ComboBox Mapping7ComboBox6;
    private GroupBox Mapping8GroupBox;
    private Label Mapping8Label1;
    private ComboBox Mapping8ComboBox1;
    private Label Mapping8Label2;
    private ComboBox Mapping8ComboBox2;
    private Label Mapping8Label3;
    private ComboBox Mapping8ComboBox3;
    private Label Mapping8Label4;
    private ComboBox Mapping8ComboBox4;
    private Label Mapping8Label5;
    private ComboBox Mapping8ComboBox5;
    private Label Mapping8Label6;
    private ComboBox Mapping8ComboBox6;
    /// <summary>
    /// This page's name carries no number, so code that finds pages by a TabPage number suffix will
    /// not reach it.
    /// </summary>
    private TabPage ReaderTabPage;
    private GroupBox ReadersGroupBox;
    private GroupBox ReaderOptionsGroupBox;
    /// <summary>
    /// Reader1 and Reader2 are the only blocks whose main inputs are public. Other classes holding
    /// the form can read or write the address box, the output and mode combo boxes and every radio
    /// button directly.
    /// </summary>
    private GroupBox Reader1GroupBox;
    /// <summary>
    /// Being a public field rather than a property, the reference itself can be replaced from
    /// outside the form, not just its Text.
    /// </summary>
    public TextBox Reader1AddressBox;
    private Label Reader1AddressLabel;
    /// <summary>
    /// Reader1 has two buttons; Reader2 declares none. Code that handles readers generically must
    /// not expect Reader2Button1 or Reader2Button2.
    /// </summary>
    private Button Reader1Button1;
    public ComboBox Reader1OutputCombo;
    private Label Reader1OutputLabel;
    private Button Reader1Button2;
    public ComboBox Reader1ModeCombo;
    private Label Reader1ModeLabel;
    /// <summary>
    /// Each reader declares eleven radio buttons: BitFour and BitOther, Level6 down to Level0, then
    /// BitOne and Extra (2 + 7 + 2 = 11).
    /// </summary>
    private GroupBox Reader1BitGroupBox;
    /// <summary>
    /// WinForms radio buttons with AutoCheck on allow only one checked button among siblings that
    /// share a parent container. Whether the Bit and Level choices stay independent therefore
    /// depends on which group box each radio is added to, not on these names.
    /// </summary>
    public RadioButton Reader1BitFourRadio;
    public RadioButton Reader1BitOtherRadio;
    private GroupBox Reader1LevelGroupBox;
    public RadioButton Reader1Level6Radio;
    public RadioButton Reader1Level5Radio;
    public RadioButton Reader1Level4Radio;
    public RadioButton Reader1Level3Radio;
    public RadioButton Reader1Level2Radio;
    public RadioButton Reader1Level1Radio;
    public RadioButton Reader1Level0Radio;
    /// <summary>
    /// BitOne is declared after the Level radios despite its name. Declaration order does not set
    /// its parent, so its exclusivity follows whichever container it is added to.
    /// </summary>
    public RadioButton Reader1BitOneRadio;
    public RadioButton Reader1ExtraRadio;
    /// <summary>
    /// The private tail of Reader1 (three text boxes, a check box, a combo box and four labels) has
    /// the same shape as each Link block below.
    /// </summary>
    private TextBox Reader1TextBox1;
    private TextBox Reader1TextBox2;
    private TextBox Reader1TextBox3;
    private CheckBox Reader1CheckBox;
    private Label Reader1Label1;
    private Label Reader1Label2;
    private ComboBox Reader1ComboBox;
    private Label Reader1Label3;
    private Label Reader1Label4;
    /// <summary>
    /// Reader2 repeats Reader1's public fields and private tail exactly, minus the two buttons.
    /// </summary>
    private GroupBox Reader2GroupBox;
    public TextBox Reader2AddressBox;
    private Label Reader2AddressLabel;
    public ComboBox Reader2OutputCombo;
    private Label Reader2OutputLabel;
    public ComboBox Reader2ModeCombo;
    private Label Reader2ModeLabel;
    private GroupBox Reader2BitGroupBox;
    public RadioButton Reader2BitFourRadio;
    public RadioButton Reader2BitOtherRadio;
    private GroupBox Reader2LevelGroupBox;
    public RadioButton Reader2Level6Radio;
    public RadioButton Reader2Level5Radio;
    public RadioButton Reader2Level4Radio;
    public RadioButton Reader2Level3Radio;
    public RadioButton Reader2Level2Radio;
    public RadioButton Reader2Level1Radio;
    public RadioButton Reader2Level0Radio;
    public RadioButton Reader2BitOneRadio;
    public RadioButton Reader2ExtraRadio;
    private TextBox Reader2TextBox1;
    private TextBox Reader2TextBox2;
    private TextBox Reader2TextBox3;
    private CheckBox Reader2CheckBox;
    private Label Reader2Label1;
    private Label Reader2Label2;
    private ComboBox Reader2ComboBox;
    private Label Reader2Label3;
    private Label Reader2Label4;
    /// <summary>
    /// Six option buttons and nine option check boxes, numbered independently of each other.
    /// </summary>
    private Button OptionButton1;
    private Button OptionButton2;
    private Button OptionButton3;
    private Button OptionButton4;
    private Button OptionButton5;
    private Button OptionButton6;
    private CheckBox OptionCheckBox1;
    private CheckBox OptionCheckBox2;
    private CheckBox OptionCheckBox3;
    private CheckBox OptionCheckBox4;
    private CheckBox OptionCheckBox5;
    private CheckBox OptionCheckBox6;
    private CheckBox OptionCheckBox7;
    private CheckBox OptionCheckBox8;
    private CheckBox OptionCheckBox9;
    /// <summary>
    /// Sixteen value text boxes and sixteen value labels. They are declared as TextBox1, Label1,
    /// Label2, TextBox2 and so on, an order that has no runtime effect; pairing is by number only.
    /// </summary>
    private TextBox ValueTextBox1;
    private Label ValueLabel1;
    private Label ValueLabel2;
    private TextBox ValueTextBox2;
    private TextBox ValueTextBox3;
    private Label ValueLabel3;
    private Label ValueLabel4;
    private TextBox ValueTextBox4;
    private TextBox ValueTextBox5;
    private Label ValueLabel5;
    private Label ValueLabel6;
    private TextBox ValueTextBox6;
    private TextBox ValueTextBox7;
    private Label ValueLabel7;
    private Label ValueLabel8;
    private TextBox ValueTextBox8;
    private TextBox ValueTextBox9;
    private Label ValueLabel9;
    private Label ValueLabel10;
    private TextBox ValueTextBox10;
    private TextBox ValueTextBox11;
    private Label ValueLabel11;
    private Label ValueLabel12;
    private TextBox ValueTextBox12;
    private TextBox ValueTextBox13;
    private Label ValueLabel13;
    private Label ValueLabel14;
    private TextBox ValueTextBox14;
    private TextBox ValueTextBox15;
    private Label ValueLabel15;
    private Label ValueLabel16;
    private TextBox ValueTextBox16;
    /// <summary>
    /// Sixteen switch combo boxes, each declared before the label with the same number. The count
    /// matches the sixteen value text boxes, but nothing here links the two sets.
    /// </summary>
    private ComboBox SwitchComboBox1;
    private Label SwitchLabel1;
    private ComboBox SwitchComboBox2;
    private Label SwitchLabel2;
    private ComboBox SwitchComboBox3;
    private Label SwitchLabel3;
    private ComboBox SwitchComboBox4;
    private Label SwitchLabel4;
    private ComboBox SwitchComboBox5;
    private Label SwitchLabel5;
    private ComboBox SwitchComboBox6;
    private Label SwitchLabel6;
    private ComboBox SwitchComboBox7;
    private Label SwitchLabel7;
    private ComboBox SwitchComboBox8;
    private Label SwitchLabel8;
    private ComboBox SwitchComboBox9;
    private Label SwitchLabel9;
    private ComboBox SwitchComboBox10;
    private Label SwitchLabel10;
    private ComboBox SwitchComboBox11;
    private Label SwitchLabel11;
    private ComboBox SwitchComboBox12;
    private Label SwitchLabel12;
    private ComboBox SwitchComboBox13;
    private Label SwitchLabel13;
    private ComboBox SwitchComboBox14;
    private Label SwitchLabel14;
    private ComboBox SwitchComboBox15;
    private Label SwitchLabel15;
    private ComboBox SwitchComboBox16;
    private Label SwitchLabel16;
    /// <summary>
    /// TabPage9 is declared just before the two Link groups.
    /// </summary>
    private TabPage TabPage9;
    /// <summary>
    /// Link1 has two buttons, three text boxes, a check box, a combo box and four labels, 11
    /// controls in its group. Link2 repeats that shape.
    /// </summary>
    private GroupBox Link1GroupBox;
    private Button Link1Button1;
    private Button Link1Button2;
    private TextBox Link1TextBox1;
    private TextBox Link1TextBox2;
    private TextBox Link1TextBox3;
    private CheckBox Link1CheckBox;
    private Label Link1Label1;
    private Label Link1Label2;
    private ComboBox Link1ComboBox;
    private Label Link1Label3;
    private Label Link1Label4;
    private GroupBox Link2GroupBox;
    private Button Link2Button1;
    private Button Link2Button2;
    private TextBox Link2TextBox1;
    private TextBox Link2TextBox2;
    private TextBox Link2TextBox3;
    private CheckBox Link2CheckBox;
    private Label Link2Label1;
    private Label Link2Label2;
    private ComboBox Link2ComboBox;
    private Label Link2Label3;
    private Label Link2Label4;
    /// <summary>
    /// The Relay group declares two buttons, two check boxes, a nested map group box and ten combo
    /// box and label pairs. Their numbering runs straight from 1 to 10, with RelayButton2 and
    /// RelayCheckBox2 declared between pairs 5 and 6.
    /// </summary>
    private GroupBox RelayGroupBox;
    private Button RelayButton1;
    private CheckBox RelayCheckBox1;
    private GroupBox RelayMapGroupBox;
    private ComboBox RelayComboBox1;
    private Label RelayLabel1;
    private ComboBox RelayComboBox2;
    private Label RelayLabel2;
    private ComboBox RelayComboBox3;
    private Label RelayLabel3;
    private ComboBox RelayComboBox4;
    private Label RelayLabel4;
    private ComboBox RelayComboBox5;
    private Label RelayLabel5;
    private Button RelayButton2;
    private CheckBox RelayCheckBox2;
    private ComboBox RelayComboBox6;
    private Label RelayLabel6;
    private ComboBox RelayComboBox7;
    private Label RelayLabel7;
    private ComboBox RelayComboBox8;
    private Label RelayLabel8;
    private ComboBox RelayComboBox9;
    private Label RelayLabel9;
    private ComboBox RelayComboBox10;
    private Label RelayLabel10;
    /// <summary>
    /// Four Info group boxes hold four public text boxes and two private buttons. Outside code can
    /// set or read the text directly but cannot reach the buttons.
    /// </summary>
    private GroupBox Info1GroupBox;
    private GroupBox Info2GroupBox;
    /// <summary>
    /// InfoTextBox1 through InfoTextBox4 are public, so any holder of the form can change their
    /// Text, or even replace the control references, without going through form methods.
    /// </summary>
    public TextBox InfoTextBox1;
    public TextBox InfoTextBox2;
    private Button InfoButton1;
    private Button InfoButton2;
    private GroupBox Info3GroupBox;
    public TextBox InfoTextBox3;
    private GroupBox Info4GroupBox;
    public TextBox InfoTextBox4;
}
