-- Tables and settings of the local SQLite database Database\Data.DB3 that the main window
-- (Weighing.Main) and its dialogs read and write through DatabaseCmd (Main.UploadAndDatabase.cs). The program
-- creates no tables itself. Columns are the ones the code names; almost all are TEXT because the
-- code compares and parses strings (bool values are the texts 'True'/'False' for Convert.ToBoolean).

-- Weighing records: DataSave/Wighing (Main.WeighingAndSaving.cs), Dataview (Main.FieldsAndRecordView.cs), uploads (Main.UploadAndDatabase.cs),
-- LedDisplay (Main.LedExcelAndAnalysis.cs). id is a GUID; serial_number is yyyyMMdd plus a 5-digit counter.
-- The counters and flags are INTEGER with default 0: Print does Convert.ToInt32(times_of_prints),
-- DordadorUploadData does Convert.ToBoolean(is_upload), ReUpload selects is_upload=0.
CREATE TABLE weight_information (
    id TEXT PRIMARY KEY,
    serial_number TEXT,
    stationid TEXT,
    stationname TEXT,
    car_number TEXT,
    pound_type TEXT,
    consigner TEXT,
    consignee TEXT,
    variety TEXT,
    specification TEXT,
    gross_weight TEXT,
    tare_weight TEXT,
    net_weight TEXT,
    deduction_weight TEXT,
    actual_weight TEXT,
    price TEXT,
    money TEXT,
    coefficient TEXT,
    capacity TEXT,
    weighing_charges TEXT,
    gross_weighman TEXT,
    tare_weighman TEXT,
    gross_pound_number TEXT,
    tare_pound_number TEXT,
    gross_weight_time TEXT,
    tare_weight_time TEXT,
    first_weighing_time TEXT,
    second_weighing_time TEXT,
    weighing_time TEXT,
    update_user TEXT,
    update_time TEXT,
    remarks TEXT,
    times_of_prints INTEGER DEFAULT 0,
    is_upload INTEGER DEFAULT 0,
    is_upload2 INTEGER DEFAULT 0,
    is_upload3 INTEGER DEFAULT 0,
    is_upload_cloud INTEGER DEFAULT 0,
    data_status TEXT,
    memo1 TEXT,
    memo2 TEXT,
    memo3 TEXT,
    memo4 TEXT,
    memo5 TEXT,
    memo6 TEXT,
    memo7 TEXT,
    memo8 TEXT,
    memo9 TEXT,
    memo10 TEXT,
    memo11 TEXT,
    memo12 TEXT,
    memo13 TEXT,
    memo14 TEXT,
    memo15 TEXT,
    memo16 TEXT,
    memo17 TEXT,
    memo18 TEXT
);

-- One row per option. OverloadMain (mainfrm.cs) reads each option with Select(...)[0], so every
-- row below must exist. Dataview orders the '%_ds' rows by id: their order is the grid's column
-- order, and the first one must be serial_number (the grid's cell 0 is taken as the serial).
CREATE TABLE SystemSettings (
    id INTEGER PRIMARY KEY,
    Options TEXT NOT NULL UNIQUE,
    bool TEXT,
    int TEXT,
    string TEXT
);

-- Fields of the field panel (Pnl_FieldBoxRefresh, Main.FieldsAndRecordView.cs): each FieldName is also a column
-- of weight_information (the panel's combo boxes are named Cmb_<FieldName> and saved to that
-- column). Formula is evaluated by Calc when is_UsingFormula is 'True'. AssociatedField holds
-- 'table/columns' for a drop-down list, SynchronizationUpdate the field it follows. FieldName is
-- the key that PresetInfo's SQLiteCommandBuilder writes its changes back by.
CREATE TABLE FieldDefinition (
    FieldName TEXT PRIMARY KEY,
    is_dispaly TEXT,
    is_UsingFormula TEXT,
    Formula TEXT,
    MinValue TEXT,
    MaxValue TEXT,
    AssociatedField TEXT,
    SynchronizationUpdate TEXT
);

-- The four weighbridges (LoadMainFrame, Main.MainFrameLayout.cs; WeighingManagement). Read by row position.
CREATE TABLE WeighbridgeSetting (
    WeighbridgeNum INTEGER PRIMARY KEY,
    WeighbridgeName TEXT,
    Enble TEXT,
    unit TEXT,
    Morethan TEXT,
    Lessthan TEXT,
    Oscillation TEXT,
    GroundCoil_1 TEXT,
    GroundCoil_2 TEXT,
    TrafficLight_1 TEXT,
    TrafficLight_2 TEXT,
    Gate_1 TEXT,
    Gate_2 TEXT,
    Grating_1 TEXT,
    Grating_2 TEXT,
    Grating_3 TEXT,
    Grating_4 TEXT
);

-- Serial ports (Sp_Open, Main.SerialPortsAndRecordList.cs; CommPort.cs): rows 1-6 are the tabs 1#..4# (scales), io1,
-- AxleIdentification. ComParity and ComStopbits are the System.IO.Ports enum values.
-- frame/start/end/decimal/Model/dataorder/datastart/datalength are the eight parameters of
-- MeterDataAnalysis.dataprocessing in that order: frame length, start and end byte (decimal
-- numbers), decimal places, model, digit order, 1-based position and number of the digit bytes.
CREATE TABLE CommPort (
    ID INTEGER PRIMARY KEY,
    PortName TEXT,
    DeviceID TEXT,
    Enble TEXT,
    ComName TEXT,
    ComBaudrate TEXT,
    ComDatabits TEXT,
    ComParity TEXT,
    ComStopbits TEXT,
    Model TEXT,
    frame TEXT,
    start TEXT,
    end TEXT,
    decimal TEXT,
    dataorder TEXT,
    datastart TEXT,
    datalength TEXT,
    IOaddress1 TEXT,
    IOaddress2 TEXT,
    IOaddress3 TEXT,
    IOaddress4 TEXT
);

-- Cameras (NetPort.LoadSavePreview.cs, CameraArming, Wighing): rows 1-8 plate-recognition cameras,
-- rows 9-24 snapshot cameras, read by row position. Binding is the weighbridge number 1-4.
CREATE TABLE NetPort (
    id INTEGER PRIMARY KEY,
    PortName TEXT,
    DeviceID TEXT,
    Model TEXT,
    IP TEXT,
    Port TEXT,
    UserName TEXT,
    UserPassWord TEXT,
    Binding TEXT,
    MinRecordDuration TEXT,
    MaxRecordDuration TEXT,
    Enble TEXT,
    IsRecord TEXT
);

-- Automatic weighing steps (ProcessExpression, Main.AutoWeighingSteps.cs; WeighingManagement). ProcessName must
-- be the first column (WeighingManagement lists the columns from the second one on); every other
-- column is a condition and holds '<step>_<group>' codes such as '3_A' (same group: OR, different
-- groups: AND), several separated by commas.
CREATE TABLE ControlProcess (
    ProcessName TEXT,
    GroundCoil_1 TEXT,
    GroundCoil_2 TEXT,
    GateOpen_1 TEXT,
    GateClose_1 TEXT,
    GateOpen_2 TEXT,
    GateClose_2 TEXT,
    TrafficLightOpen_1 TEXT,
    TrafficLightClose_1 TEXT,
    TrafficLightOpen_2 TEXT,
    TrafficLightClose_2 TEXT,
    Grating_1 TEXT,
    GratingTriggered_1 TEXT,
    Grating_2 TEXT,
    GratingTriggered_2 TEXT,
    Grating_3 TEXT,
    GratingTriggered_3 TEXT,
    Grating_4 TEXT,
    GratingTriggered_4 TEXT,
    car_numberRecognition1 TEXT,
    car_numberRecognition2 TEXT,
    RemoteCardRead1 TEXT,
    RemoteCardRead2 TEXT,
    CardRead1 TEXT,
    GoUp TEXT,
    GoDown TEXT,
    StableWeight TEXT,
    WeighingSave TEXT,
    Print TEXT,
    Reset TEXT,
    StartRecord TEXT,
    StopRecord TEXT,
    AxleDetection TEXT
);

-- LED screen programs 1-10 (LEDsetting.cs, LedDisplay in Main.LedExcelAndAnalysis.cs). Sizes are 'width*height',
-- locations 'x,y'; area texts may hold [column] placeholders of weight_information.
CREATE TABLE LED_Program (
    ID INTEGER PRIMARY KEY,
    ProgramName TEXT,
    ScreenModel TEXT,
    ScreenIP TEXT,
    ScreenSize TEXT,
    Area1Enble TEXT,
    Area1Text TEXT,
    Area1FontSize TEXT,
    Area1Size TEXT,
    Area1Location TEXT,
    Area2Enble TEXT,
    Area2Text TEXT,
    Area2FontSize TEXT,
    Area2Size TEXT,
    Area2Location TEXT,
    Area3Enble TEXT,
    Area3Text TEXT,
    Area3FontSize TEXT,
    Area3Size TEXT,
    Area3Location TEXT,
    Area4Enble TEXT,
    Area4Text TEXT,
    Area4FontSize TEXT,
    Area4Size TEXT,
    Area4Location TEXT,
    ClockEnble TEXT,
    ClockFormat TEXT,
    ClockFontSize TEXT,
    ClockSize TEXT,
    ClockLocation TEXT
);

-- Users of the login dialog (Login.cs): password is Login.Encode(plain), DES-CBC then Base64.
CREATE TABLE users (
    username TEXT PRIMARY KEY,
    password TEXT
);

-- ---------------------------------------------------------------------------------------------
-- Settings
-- ---------------------------------------------------------------------------------------------

INSERT INTO SystemSettings (Options, bool, int, string) VALUES
    -- station and paths (PicturePath/VideoPath end with a separator: the code appends
    -- 'picture_temp', 'Video_temp' and file names directly; '/' is turned into '\' on reading;
    -- off Windows the build that makes Data.DB3 sets both to the absolute folders beside the program)
    ('stationname', NULL, NULL, '一号磅房'),
    ('stationid', NULL, NULL, '0001'),
    ('StationSite', NULL, NULL, ''),
    ('LaneNum', NULL, NULL, '1'),
    ('PicturePath', NULL, NULL, 'picture\'),
    ('VideoPath', NULL, NULL, 'video\'),
    ('CorporateLogoPath', NULL, NULL, '..\..\ICO\Logo.png'),
    -- text stamped on the pictures: '|'-separated, 'stationname', 'DeviceID' or a field name
    ('OverlayTxt', NULL, NULL, 'stationname|car_number'),
    -- speech: the five step announcements, [field] is replaced by the field's text
    ('SpeakEnble', 'False', NULL, NULL),
    ('SpeakStr1', NULL, NULL, '[car_number]请上磅'),
    ('SpeakStr2', NULL, NULL, '[car_number]请停稳'),
    ('SpeakStr3', NULL, NULL, '[car_number]称重完成'),
    ('SpeakStr4', NULL, NULL, '[car_number]请下磅'),
    ('SpeakStr5', NULL, NULL, '[car_number]一路顺风'),
    -- uploads (governance platform and Dordador cloud), all off
    ('UpLoadData', 'False', NULL, NULL),
    ('UploadPicture', 'False', NULL, NULL),
    ('UploadVideo', 'False', NULL, NULL),
    ('DordadorEnble', 'False', NULL, NULL),
    ('DordadorURL', NULL, NULL, 'http://127.0.0.1:18081/'),
    ('DordadorStationid', NULL, NULL, ''),
    ('DordadorUserName', NULL, NULL, ''),
    ('DordadorPassword', NULL, NULL, ''),
    -- going on / off the scale: groups '(a,b)(c)' of the WeighingManagement choices
    -- (GoUp 1 rate, 2 weight above Morethan, 3 PLC; GoDown 1 rate, 2 weight below Lessthan,
    -- 3 below 3/4 of the stable weight, 4 PLC)
    ('GoUpcondition', NULL, NULL, '(2)'),
    ('GoDowncondition', NULL, NULL, '(2)'),
    -- start of a weighbridge's automatic process at entrance A (_1) and B (_2): an expression
    -- over the process flags (ProcessControl)
    ('StartCondition1_1', NULL, NULL, '(car_numberRecognition1)&&(GoUp)'),
    ('StartCondition1_2', NULL, NULL, '(car_numberRecognition2)&&(GoUp)'),
    ('StartCondition2_1', NULL, NULL, '(car_numberRecognition1)&&(GoUp)'),
    ('StartCondition2_2', NULL, NULL, '(car_numberRecognition2)&&(GoUp)'),
    ('StartCondition3_1', NULL, NULL, '(car_numberRecognition1)&&(GoUp)'),
    ('StartCondition3_2', NULL, NULL, '(car_numberRecognition2)&&(GoUp)'),
    ('StartCondition4_1', NULL, NULL, '(car_numberRecognition1)&&(GoUp)'),
    ('StartCondition4_2', NULL, NULL, '(car_numberRecognition2)&&(GoUp)'),
    ('StableTime', NULL, '3', NULL),
    -- LED screen
    ('LEDScreen', 'False', NULL, NULL),
    ('LEDProgramID', NULL, '1', NULL),
    -- weighing type 1-4 (purchase/sales/turnover/other), mode 1-3 (standard/one-time/overload
    -- recheck), 1 manual or 2 automatic weighing
    ('Weighingtype', NULL, '1', NULL),
    ('Weighingmode', NULL, '1', NULL),
    ('AutoMode', NULL, '1', NULL),
    -- ticket templates per weighing type, in ..\..\report\
    ('Weighingtype1Print', NULL, NULL, 'Weighingtype1.frx'),
    ('Weighingtype2Print', NULL, NULL, 'Weighingtype2.frx'),
    ('Weighingtype3Print', NULL, NULL, 'Weighingtype3.frx'),
    ('Weighingtype4Print', NULL, NULL, 'Weighingtype4.frx'),
    -- statistics report template, in ..\..\report\StatisticalReport\
    ('ReportTemplate', NULL, NULL, 'Statistical.frx'),
    -- statistics tiles Pnl_Statistics1-3: '<day|month|year>_<TotalCars|UndoneCars|column>'
    ('Statistics1', NULL, NULL, 'day_TotalCars'),
    ('Statistics2', NULL, NULL, 'day_UndoneCars'),
    ('Statistics3', NULL, NULL, 'day_net_weight'),
    -- left navigation bar
    ('WeighingManagement', 'True', NULL, NULL),
    ('QueryStatistics', 'True', NULL, NULL),
    ('SystemConfiguration', 'True', NULL, NULL),
    ('InterfaceConfiguration', 'True', NULL, NULL),
    ('PoundListDesign', 'True', NULL, NULL),
    ('NetworkingSettings', 'True', NULL, NULL),
    ('DataUpload', 'True', NULL, NULL),
    ('systemLog', 'True', NULL, NULL),
    ('PresetInformation', 'True', NULL, NULL),
    ('SwitchingUsers', 'True', NULL, NULL),
    ('HelpMenu', 'True', NULL, NULL),
    -- menu strip
    ('SystemOperation', 'True', NULL, NULL),
    ('SystemMaintenance', 'True', NULL, NULL),
    ('DataMaintenance', 'True', NULL, NULL),
    ('OrderManagement', 'True', NULL, NULL),
    ('BookingManagement', 'True', NULL, NULL),
    ('AdditionalTools', 'True', NULL, NULL),
    -- grid columns (Dataview): '<column of weight_information>_ds', shown when bool is 'True'
    ('serial_number_ds', 'True', NULL, NULL),
    ('car_number_ds', 'True', NULL, NULL),
    ('pound_type_ds', 'True', NULL, NULL),
    ('consigner_ds', 'True', NULL, NULL),
    ('consignee_ds', 'True', NULL, NULL),
    ('variety_ds', 'True', NULL, NULL),
    ('specification_ds', 'True', NULL, NULL),
    ('gross_weight_ds', 'True', NULL, NULL),
    ('tare_weight_ds', 'True', NULL, NULL),
    ('net_weight_ds', 'True', NULL, NULL),
    ('gross_weight_time_ds', 'True', NULL, NULL),
    ('tare_weight_time_ds', 'True', NULL, NULL),
    ('data_status_ds', 'True', NULL, NULL),
    ('times_of_prints_ds', 'True', NULL, NULL),
    ('remarks_ds', 'True', NULL, NULL);

-- Field panel: nine fields, one column. net_weight = gross - tare (Calc; a field still empty
-- makes the formula invalid and Calc returns MinValue or 0).
INSERT INTO FieldDefinition (FieldName, is_dispaly, is_UsingFormula, Formula, MinValue, MaxValue, AssociatedField, SynchronizationUpdate) VALUES
    ('car_number', 'True', 'False', '', '', '', '', ''),
    ('consigner', 'True', 'False', '', '', '', '', ''),
    ('consignee', 'True', 'False', '', '', '', '', ''),
    ('variety', 'True', 'False', '', '', '', '', ''),
    ('specification', 'True', 'False', '', '', '', '', ''),
    ('gross_weight', 'True', 'False', '', '', '', '', ''),
    ('tare_weight', 'True', 'False', '', '', '', '', ''),
    ('net_weight', 'True', 'True', '[gross_weight]-[tare_weight]', '', '', '', ''),
    ('remarks', 'True', 'False', '', '', '', '', '');

-- Weighbridge 1 on, 2-4 off. Stable when the standard deviation of the last readings is below
-- Oscillation; 'heavy' at or above Morethan, 'empty' at or below Lessthan (kg).
INSERT INTO WeighbridgeSetting (WeighbridgeNum, WeighbridgeName, Enble, unit, Morethan, Lessthan, Oscillation,
    GroundCoil_1, GroundCoil_2, TrafficLight_1, TrafficLight_2, Gate_1, Gate_2, Grating_1, Grating_2, Grating_3, Grating_4) VALUES
    (1, '1号磅', 'True', 'kg', '500', '100', '20', 'False', 'False', 'False', 'False', 'False', 'False', 'False', 'False', 'False', 'False'),
    (2, '2号磅', 'True', 'kg', '500', '100', '20', 'False', 'False', 'False', 'False', 'False', 'False', 'False', 'False', 'False', 'False'),
    (3, '3号磅', 'True', 'kg', '500', '100', '20', 'False', 'False', 'False', 'False', 'False', 'False', 'False', 'False', 'False', 'False'),
    (4, '4号磅', 'True', 'kg', '500', '100', '20', 'False', 'False', 'False', 'False', 'False', 'False', 'False', 'False', 'False', 'False');

-- Scale 1 on /tmp/weighing-scale1 (a pseudo-terminal in CI), 9600 8N1, model D2008F:
-- 12-byte frame STX(2) sign 6 ASCII digits decimal-position XOR-high XOR-low ETX(3),
-- digits at 1-based positions 3..8, no decimals, most significant digit first.
INSERT INTO CommPort (ID, PortName, DeviceID, Enble, ComName, ComBaudrate, ComDatabits, ComParity, ComStopbits,
    Model, frame, start, end, decimal, dataorder, datastart, datalength, IOaddress1, IOaddress2, IOaddress3, IOaddress4) VALUES
    (1, '1#', '1#仪表', 'True', '/tmp/weighing-scale1', '9600', '8', '0', '1', 'D2008F', '12', '2', '3', '0', '正序', '3', '6', '', '', '', ''),
    (2, '2#', '2#仪表', 'False', '/tmp/weighing-scale2', '9600', '8', '0', '1', 'D2008F', '12', '2', '3', '0', '正序', '3', '6', '', '', '', ''),
    (3, '3#', '3#仪表', 'False', '/tmp/weighing-scale3', '9600', '8', '0', '1', 'D2008F', '12', '2', '3', '0', '正序', '3', '6', '', '', '', ''),
    (4, '4#', '4#仪表', 'False', '/tmp/weighing-scale4', '9600', '8', '0', '1', 'D2008F', '12', '2', '3', '0', '正序', '3', '6', '', '', '', ''),
    (5, 'io1', 'IO模块', 'False', '/tmp/weighing-io1', '9600', '8', '0', '1', '', '', '', '', '', '', '', '', '1', '256', '256', '256'),
    (6, 'AxleIdentification', '轮轴识别', 'False', '/tmp/weighing-axle', '9600', '8', '0', '1', '', '', '', '', '', '', '', '', '', '', '', '');

-- 8 plate-recognition and 16 snapshot cameras, all off.
INSERT INTO NetPort (id, PortName, DeviceID, Model, IP, Port, UserName, UserPassWord, Binding, MinRecordDuration, MaxRecordDuration, Enble, IsRecord) VALUES
    (1, 'Recognition1', 'Recognition1', '海康威视', '127.0.0.1', '8000', 'admin', '', '1', '10', '60', 'False', 'False'),
    (2, 'Recognition2', 'Recognition2', '海康威视', '127.0.0.1', '8000', 'admin', '', '1', '10', '60', 'False', 'False'),
    (3, 'Recognition3', 'Recognition3', '海康威视', '127.0.0.1', '8000', 'admin', '', '2', '10', '60', 'False', 'False'),
    (4, 'Recognition4', 'Recognition4', '海康威视', '127.0.0.1', '8000', 'admin', '', '2', '10', '60', 'False', 'False'),
    (5, 'Recognition5', 'Recognition5', '海康威视', '127.0.0.1', '8000', 'admin', '', '3', '10', '60', 'False', 'False'),
    (6, 'Recognition6', 'Recognition6', '海康威视', '127.0.0.1', '8000', 'admin', '', '3', '10', '60', 'False', 'False'),
    (7, 'Recognition7', 'Recognition7', '海康威视', '127.0.0.1', '8000', 'admin', '', '4', '10', '60', 'False', 'False'),
    (8, 'Recognition8', 'Recognition8', '海康威视', '127.0.0.1', '8000', 'admin', '', '4', '10', '60', 'False', 'False'),
    (9, 'Capture1', 'Capture1', '海康威视', '127.0.0.1', '8000', 'admin', '', '1', '10', '60', 'False', 'False'),
    (10, 'Capture2', 'Capture2', '海康威视', '127.0.0.1', '8000', 'admin', '', '1', '10', '60', 'False', 'False'),
    (11, 'Capture3', 'Capture3', '海康威视', '127.0.0.1', '8000', 'admin', '', '1', '10', '60', 'False', 'False'),
    (12, 'Capture4', 'Capture4', '海康威视', '127.0.0.1', '8000', 'admin', '', '1', '10', '60', 'False', 'False'),
    (13, 'Capture5', 'Capture5', '海康威视', '127.0.0.1', '8000', 'admin', '', '2', '10', '60', 'False', 'False'),
    (14, 'Capture6', 'Capture6', '海康威视', '127.0.0.1', '8000', 'admin', '', '2', '10', '60', 'False', 'False'),
    (15, 'Capture7', 'Capture7', '海康威视', '127.0.0.1', '8000', 'admin', '', '2', '10', '60', 'False', 'False'),
    (16, 'Capture8', 'Capture8', '海康威视', '127.0.0.1', '8000', 'admin', '', '2', '10', '60', 'False', 'False'),
    (17, 'Capture9', 'Capture9', '海康威视', '127.0.0.1', '8000', 'admin', '', '3', '10', '60', 'False', 'False'),
    (18, 'Capture10', 'Capture10', '海康威视', '127.0.0.1', '8000', 'admin', '', '3', '10', '60', 'False', 'False'),
    (19, 'Capture11', 'Capture11', '海康威视', '127.0.0.1', '8000', 'admin', '', '3', '10', '60', 'False', 'False'),
    (20, 'Capture12', 'Capture12', '海康威视', '127.0.0.1', '8000', 'admin', '', '3', '10', '60', 'False', 'False'),
    (21, 'Capture13', 'Capture13', '海康威视', '127.0.0.1', '8000', 'admin', '', '4', '10', '60', 'False', 'False'),
    (22, 'Capture14', 'Capture14', '海康威视', '127.0.0.1', '8000', 'admin', '', '4', '10', '60', 'False', 'False'),
    (23, 'Capture15', 'Capture15', '海康威视', '127.0.0.1', '8000', 'admin', '', '4', '10', '60', 'False', 'False'),
    (24, 'Capture16', 'Capture16', '海康威视', '127.0.0.1', '8000', 'admin', '', '4', '10', '60', 'False', 'False');

-- Entrances A ('1') and B ('2'), the same plain flow: step 1 done when the truck is on the scale,
-- step 2 when the weight is stable (then weighed and saved), step 3 when saved and printed,
-- step 4 when the truck is off, step 5 reset.
INSERT INTO ControlProcess (ProcessName, GroundCoil_1, GroundCoil_2, GateOpen_1, GateClose_1, GateOpen_2, GateClose_2,
    TrafficLightOpen_1, TrafficLightClose_1, TrafficLightOpen_2, TrafficLightClose_2, Grating_1, GratingTriggered_1,
    Grating_2, GratingTriggered_2, Grating_3, GratingTriggered_3, Grating_4, GratingTriggered_4,
    car_numberRecognition1, car_numberRecognition2, RemoteCardRead1, RemoteCardRead2, CardRead1,
    GoUp, GoDown, StableWeight, WeighingSave, Print, Reset, StartRecord, StopRecord, AxleDetection) VALUES
    ('1', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '',
     '1_A', '4_A', '2_A', '3_A', '3_B', '5_A', '', '', ''),
    ('2', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '', '',
     '1_A', '4_A', '2_A', '3_A', '3_B', '5_A', '', '', '');

-- Program 1 shows the plate and the net weight; programs 2-10 are empty.
INSERT INTO LED_Program (ID, ProgramName, ScreenModel, ScreenIP, ScreenSize,
    Area1Enble, Area1Text, Area1FontSize, Area1Size, Area1Location,
    Area2Enble, Area2Text, Area2FontSize, Area2Size, Area2Location,
    Area3Enble, Area3Text, Area3FontSize, Area3Size, Area3Location,
    Area4Enble, Area4Text, Area4FontSize, Area4Size, Area4Location,
    ClockEnble, ClockFormat, ClockFontSize, ClockSize, ClockLocation) VALUES
    (1, '节目1', '灵信T8', '127.0.0.1', '128*64',
     'True', '[car_number] [net_weight]', '12', '128*32', '0,0',
     'False', '', '', '', '',
     'False', '', '', '', '',
     'False', '', '', '', '',
     'False', '', '', '', '');
INSERT INTO LED_Program (ID, ProgramName) VALUES
    (2, '节目2'), (3, '节目3'), (4, '节目4'), (5, '节目5'), (6, '节目6'),
    (7, '节目7'), (8, '节目8'), (9, '节目9'), (10, '节目10');

-- admin / admin
INSERT INTO users (username, password) VALUES ('admin', 'tu3JfaxLMYo=');
