/*
 * Declares the database schema in code: each table's column definitions are collected as
 * ColumnInfo objects in a list, and the list is handed to CreateTable on either SysInfo or
 * weightInfo, one call per table. Every table name and column name comes from StringPool.Get with
 * a numeric id, so reusing an id in two tables gives both tables the same column name, and
 * changing that pooled text renames it in both. Two of the lists pass through AddColumnInfo before
 * creation, and a nested loop generates twenty tables of identical shape. Tables are created
 * strictly in source order, and nothing here catches exceptions, so a CreateTable call that throws
 * ends the method and leaves every later table uncreated.
 */
using ArxOne.MrAdvice.Annotation;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Weighing;

namespace Weighing
{
    public partial class DatabaseVer
    {

        /// <summary>
        /// The execution-point attribute marks this method for the MrAdvice aspect weaving used
        /// elsewhere in the program. It runs once at startup and builds every table the business
        /// layer reads, in two stores: SysInfo and weightInfo.
        /// </summary>
        [ExecutionPoint]
        private void CreateTables()
        {
            // Tracing comes before any schema work, so the entry is logged even when a later
            // CreateTable call throws and ends the method early. Nothing after this point logs
            // progress table by table, so the log alone does not show which table was reached.
            LogHelper.Trace(StringPool.Get(1907876979));

            // One local variable holds the list for the whole method, but it is pointed at a new
            // instance before each table, so one table's definitions never carry over into the
            // next. This first table has five columns: a Varchar(50) key with AutoIncrement false,
            // followed by four Varchar(100) columns.
            List<ColumnInfo> columns = new List<ColumnInfo>();
            // Pooled id 1907777648 names the key column in most tables of this method, and
            // 1907876758 is the description given to every primary key here. Changing either
            // pooled string therefore changes the key definition of all those tables at once, not
            // just this one.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907777648), ColumnType = ColumnType.Varchar, Length = 50, IsPk = true, AutoIncrement = false, Description = StringPool.Get(1907876758) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907876763), ColumnType = ColumnType.Varchar, Length = 100, Description = StringPool.Get(1907876745) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907876798), ColumnType = ColumnType.Varchar, Length = 100, Description = StringPool.Get(1907876770) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907877651), ColumnType = ColumnType.Varchar, Length = 100, Description = StringPool.Get(1907856967) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907778070), ColumnType = ColumnType.Varchar, Length = 100, Description = StringPool.Get(1907876819) });
            // Which object's CreateTable is called decides where a table lives. Moving a block
            // from a SysInfo call to a weightInfo call, or the reverse, moves that table to the
            // other store, and any code that reads the table must then use the other store too.
            SysInfo.CreateTable(StringPool.Get(1907876800), columns);

            // The second SysInfo table also has five columns. It repeats three definitions from
            // the first table unchanged: the 1907777648 key and the 1907877651 and 1907778070
            // columns, all with the same type and width. It adds two Varchar(100) columns of its
            // own, 1907876854 and 1907876631.
            columns = new List<ColumnInfo>();
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907777648), ColumnType = ColumnType.Varchar, Length = 50, IsPk = true, AutoIncrement = false, Description = StringPool.Get(1907876758) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907876854), ColumnType = ColumnType.Varchar, Length = 100, Description = StringPool.Get(1907876838) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907877651), ColumnType = ColumnType.Varchar, Length = 100, Description = StringPool.Get(1907856967) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907778070), ColumnType = ColumnType.Varchar, Length = 100, Description = StringPool.Get(1907876819) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907876631), ColumnType = ColumnType.Varchar, Length = 100, Description = StringPool.Get(1907876612) });
            // Because each table's definitions are written out in full, the three columns shared
            // with the first table are separate copies. Widening one of them here leaves the first
            // table's copy at its old width.
            SysInfo.CreateTable(StringPool.Get(1907876661), columns);

            // The third SysInfo table has ten columns. Its key is an Int marked AutoIncrement
            // rather than a Varchar, so unlike the two tables before it, the key is numeric. Every
            // non-key column is Varchar(50) except the single Int column 1907876595.
            columns = new List<ColumnInfo>();
            // Throughout this method the rule holds without exception: a key declared Int sets
            // AutoIncrement true, and a key declared Varchar sets it false. A new table that
            // breaks this pairing would be the first to do so.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907777648), ColumnType = ColumnType.Int, IsPk = true, AutoIncrement = true, Description = StringPool.Get(1907876758) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907876665), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907876654) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907876691), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907876672) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907876721), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907876704) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907858709), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907876497) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907876484), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907876532) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907876517), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907876521) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907876562), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907876546) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907876595), ColumnType = ColumnType.Int, Description = StringPool.Get(1907876577) });
            // Column 1907778070 is Varchar(50) here but Varchar(100) in the first two SysInfo
            // tables. Each block fixes its own width, so text that fits the 100-wide copy, for
            // example 80 characters, does not fit this one.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907778070), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907876819) });
            SysInfo.CreateTable(StringPool.Get(1907855440), columns);

            // The fourth SysInfo table has sixteen columns. Its key uses pooled name 1907876586
            // instead of 1907777648, so code that addresses this key cannot reuse the key name of
            // the tables above. Four Int columns follow the key, and the two widest Varchar
            // columns in the method, each 4000 long, are in this table.
            columns = new List<ColumnInfo>();
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907876586), ColumnType = ColumnType.Int, IsPk = true, AutoIncrement = true, Description = StringPool.Get(1907876758) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907876383), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907876360) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907858056), ColumnType = ColumnType.Int, Description = StringPool.Get(1907876409) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907876398), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907876444) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907876417), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907876426) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907876475), ColumnType = ColumnType.Int, Description = StringPool.Get(1907876457) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907876242), ColumnType = ColumnType.Int, Description = StringPool.Get(1907876227) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907876276), ColumnType = ColumnType.Int, Description = StringPool.Get(1907876263) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907876308), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907876292) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907876297), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907876344) });
            // Each Length is the width passed to CreateTable for its Varchar column. For example,
            // a 250-character value fits the 4000-wide column on the next line but not this
            // 200-wide one, even though the two columns sit side by side.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907876335), ColumnType = ColumnType.Varchar, Length = 200, Description = StringPool.Get(1907876121) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907876104), ColumnType = ColumnType.Varchar, Length = 4000, Description = StringPool.Get(1907876132) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907876183), ColumnType = ColumnType.Varchar, Length = 200, Description = StringPool.Get(1907876161) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907876208), ColumnType = ColumnType.Varchar, Length = 400, Description = StringPool.Get(1907876204) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907875999), ColumnType = ColumnType.Varchar, Length = 200, Description = StringPool.Get(1907875977) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907876024), ColumnType = ColumnType.Varchar, Length = 4000, Description = StringPool.Get(1907876052) });
            SysInfo.CreateTable(StringPool.Get(1907856672), columns);

            // The fifth SysInfo table lists twenty columns of its own. Its key has the same
            // 1907876586 name as the table above, but here it is a Varchar(50) without
            // AutoIncrement rather than an Int. Before creation the list goes through
            // AddColumnInfo, so the final column set is whatever that call returns.
            columns = new List<ColumnInfo>();
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907876586), ColumnType = ColumnType.Varchar, Length = 50, IsPk = true, AutoIncrement = false, Description = StringPool.Get(1907876758) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907876039), ColumnType = ColumnType.Varchar, Length = 100, Description = StringPool.Get(1907876087) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907876068), ColumnType = ColumnType.Varchar, Length = 100, Description = StringPool.Get(1907875863) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907875844), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907875892) });
            // This is the only column in the method that sets NotNull to true, so rows written to
            // this table need a value here. The DateTime column on the next line leaves NotNull
            // unset and takes whatever ColumnInfo starts with.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907875877), ColumnType = ColumnType.DateTime, NotNull = true, Description = StringPool.Get(1907875927) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907875908), ColumnType = ColumnType.DateTime, Description = StringPool.Get(1907875956) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907875941), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907875944) });
            // These three consecutive Int columns set no DefaultValue. Unlike the Int columns with
            // DefaultValue = 0 later in the method, their definitions rely on ColumnInfo's initial
            // values for any default.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879815), ColumnType = ColumnType.Int, Description = StringPool.Get(1907879862) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879847), ColumnType = ColumnType.Int, Description = StringPool.Get(1907879894) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879875), ColumnType = ColumnType.Int, Description = StringPool.Get(1907879935) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879918), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907879705) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879688), ColumnType = ColumnType.Varchar, Length = 200, Description = StringPool.Get(1907879717) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879764), ColumnType = ColumnType.Varchar, Length = 500, Description = StringPool.Get(1907879758) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879807), ColumnType = ColumnType.Varchar, Length = 200, Description = StringPool.Get(1907879791) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879581), ColumnType = ColumnType.Int, Description = StringPool.Get(1907879561) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879614), ColumnType = ColumnType.Varchar, Length = 200, Description = StringPool.Get(1907879592) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879641), ColumnType = ColumnType.Varchar, Length = 500, Description = StringPool.Get(1907879669) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879674), ColumnType = ColumnType.Varchar, Length = 100, Description = StringPool.Get(1907879659) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879454), ColumnType = ColumnType.Varchar, Length = 100, Description = StringPool.Get(1907879436) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879485), ColumnType = ColumnType.Varchar, Length = 500, Description = StringPool.Get(1907879469) });
            // AddColumnInfo returns the list that gets created, so its result must be
            // assigned back. Dropping the assignment would create the table without whatever
            // columns it adds. It is called only after the table's own columns, so the shared
            // columns always come last.
            columns = this.AddColumnInfo(columns);
            SysInfo.CreateTable(StringPool.Get(1907879506), columns);

            // Builds twenty tables in weightInfo with the same shape. The pooled format string
            // receives the table number, giving one name per value 1 through 20.
            for (int table = 1; table <= 20; table++)
            {
                // A new list is started on every pass of the outer loop. If the previous pass's
                // list were reused, table 2 would receive 42 columns, two of them keys, and table
                // 3 would receive 63, because each pass appends a key plus twenty numbered
                // columns.
                columns = new List<ColumnInfo>();
                // Every generated table gets an Int AutoIncrement key first, then the twenty
                // columns from the inner loop, for 21 columns in all.
                columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907777648), ColumnType = ColumnType.Int, IsPk = true, AutoIncrement = true, Description = StringPool.Get(1907876758) });
                // The inner counter runs from 1 through 20 inclusive and is the value passed to
                // both format strings. For field = 7, the column name and the description are the
                // two pooled formats with 7 substituted. The twenty names are distinct only
                // because the format inserts that number.
                for (int field = 1; field <= 20; field++)
                {
                    // All generated columns share one type and width. A value longer than 50
                    // characters fits none of them, and changing the width here changes all 400
                    // columns across the twenty tables at once.
                    columns.Add(new ColumnInfo
                    {
                        ColumnName = string.Format(StringPool.Get(1907813624), field),
                        ColumnType = ColumnType.Varchar,
                        Length = 50,
                        Description = string.Format(StringPool.Get(1907879491), field)
                    });
                }
                // Creation runs inside the outer loop, once per table value, so the twenty
                // generated tables are created in ascending order before any table that follows.
                // If the call threw at table = 9, tables 10 through 20 and every later table would
                // not be created.
                weightInfo.CreateTable(string.Format(StringPool.Get(1907857071), table), columns);
            }

            // From here on, tables go to weightInfo instead of SysInfo. Callers must look in the
            // matching store.
            columns = new List<ColumnInfo>();
            // This is the first weightInfo table outside the loop: four Varchar(50) columns with a
            // key that does not auto-increment. It starts a run of four small tables that share
            // their last two column definitions.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907777648), ColumnType = ColumnType.Varchar, Length = 50, IsPk = true, AutoIncrement = false, Description = StringPool.Get(1907876758) });
            // Of those four tables, this first one and the next differ only in their second column
            // (1907879538 here, 1907879389 next). The third and fourth both use 1907879396 as
            // their second column and differ in their third.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879538), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907879533) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879314), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907879296) });
            // Tables 110–138 share their last two columns with the same pooled names. The shared
            // description id here is also used in SysInfo tables above.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879351), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907876819) });
            weightInfo.CreateTable(StringPool.Get(1907879334), columns);

            columns = new List<ColumnInfo>();
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907777648), ColumnType = ColumnType.Varchar, Length = 50, IsPk = true, AutoIncrement = false, Description = StringPool.Get(1907876758) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879389), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907879362) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879314), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907879296) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879351), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907876819) });
            weightInfo.CreateTable(StringPool.Get(1907879411), columns);

            columns = new List<ColumnInfo>();
            // Both five-column tables put 1907879396 right after the key, then add one column of
            // their own (1907879192 here, 1907879209 next) before the shared pair. That extra
            // column is what sets them apart from the four-column tables above.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907777648), ColumnType = ColumnType.Varchar, Length = 50, IsPk = true, AutoIncrement = false, Description = StringPool.Get(1907876758) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879396), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907879403) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879192), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907879177) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879314), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907879296) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879351), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907876819) });
            weightInfo.CreateTable(StringPool.Get(1907879230), columns);

            columns = new List<ColumnInfo>();
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907777648), ColumnType = ColumnType.Varchar, Length = 50, IsPk = true, AutoIncrement = false, Description = StringPool.Get(1907876758) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879396), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907879403) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879209), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907879260) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879314), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907879296) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879351), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907876819) });
            weightInfo.CreateTable(StringPool.Get(1907879245), columns);

            columns = new List<ColumnInfo>();
            // This table has fifteen columns: an Int AutoIncrement key and fourteen Varchar(50)
            // columns whose description id equals their name id, so each description is the same
            // pooled text as the column name. The thirty-four-column table built later opens with
            // the same fourteen ids in the same order, but as a separate list, so editing one list
            // does not change the other.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907777648), ColumnType = ColumnType.Int, IsPk = true, AutoIncrement = true, Description = StringPool.Get(1907876758) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907815218), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907815218) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907815210), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907815210) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907815126), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907815126) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907814705), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907814705) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907815291), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907815291) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907814692), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907814692) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907814699), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907814699) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907814750), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907814750) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907763872), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907763872) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907815165), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907815165) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907814926), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907814926) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879282), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907879282) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879264), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907879264) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879062), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907879062) });
            weightInfo.CreateTable(StringPool.Get(1907815739), columns);

            columns = new List<ColumnInfo>();
            // This table has eleven columns: an Int AutoIncrement key, two Varchar(50) columns
            // (1907858649 and 1907858774), one Decimal with Length 18 and Precision 2, then seven
            // Varchar(50) columns whose descriptions equal their names.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907777648), ColumnType = ColumnType.Int, IsPk = true, AutoIncrement = true, Description = StringPool.Get(1907876758) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907858649), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907879044) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907858774), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907815242) });
            // Decimal columns set both Length and Precision. Length is 18 for every Decimal in
            // this method, while Precision is 2, 3 or 6 depending on the table, so the precision
            // that applies to a value depends on which table it is written to.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907858632), ColumnType = ColumnType.Decimal, Length = 18, Precision = 2, Description = StringPool.Get(1907879051) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879100), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907879100) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879072), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907879072) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879124), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907879124) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879128), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907879128) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879116), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907879116) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879152), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907879152) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879140), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907879140) });
            weightInfo.CreateTable(StringPool.Get(1907879144), columns);

            columns = new List<ColumnInfo>();
            // This table differs from the one above in two ways. It adds a Decimal, 1907767297,
            // before the shared 1907858632 Decimal, which here carries a different description id.
            // It also drops the last of the seven name-as-description columns, 1907879140. The
            // total stays at eleven columns.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907777648), ColumnType = ColumnType.Int, IsPk = true, AutoIncrement = true, Description = StringPool.Get(1907876758) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907858649), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907879044) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907858774), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907815242) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907767297), ColumnType = ColumnType.Decimal, Length = 18, Precision = 2, Description = StringPool.Get(1907878917) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907858632), ColumnType = ColumnType.Decimal, Length = 18, Precision = 2, Description = StringPool.Get(1907878922) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879100), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907879100) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879072), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907879072) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879124), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907879124) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879128), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907879128) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879116), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907879116) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879152), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907879152) });
            weightInfo.CreateTable(StringPool.Get(1907858855), columns);

            columns = new List<ColumnInfo>();
            // This table has nine columns: the key, a 1907858709 Varchar(50), one Varchar(500),
            // then three DateTime columns, each followed by a Varchar(50). The last pair,
            // 1907878864 and 1907878896 with descriptions 1907878851 and 1907878883, also closes
            // the next two tables.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907777648), ColumnType = ColumnType.Int, IsPk = true, AutoIncrement = true, Description = StringPool.Get(1907876758) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907858709), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907814636) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878971), ColumnType = ColumnType.Varchar, Length = 500, Description = StringPool.Get(1907878997) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879006), ColumnType = ColumnType.DateTime, Description = StringPool.Get(1907878986) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879033), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907879023) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878812), ColumnType = ColumnType.DateTime, Description = StringPool.Get(1907878796) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878845), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907878829) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878864), ColumnType = ColumnType.DateTime, Description = StringPool.Get(1907878851) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878896), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907878883) });
            weightInfo.CreateTable(StringPool.Get(1907878678), columns);

            columns = new List<ColumnInfo>();
            // This table has eleven columns. Its 1907877651 column is Varchar(200) here, while the
            // same name is Varchar(100) in the SysInfo tables and Varchar(150) in the
            // twenty-column table further down. The width is fixed separately by each block.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907777648), ColumnType = ColumnType.Int, IsPk = true, AutoIncrement = true, Description = StringPool.Get(1907876758) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907858709), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907814636) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878659), ColumnType = ColumnType.Varchar, Length = 500, Description = StringPool.Get(1907878706) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878691), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907815242) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878748), ColumnType = ColumnType.DateTime, Description = StringPool.Get(1907878722) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878771), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907802815) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878755), ColumnType = ColumnType.DateTime, Description = StringPool.Get(1907878544) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878533), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907878538) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907877651), ColumnType = ColumnType.Varchar, Length = 200, Description = StringPool.Get(1907856967) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878864), ColumnType = ColumnType.DateTime, Description = StringPool.Get(1907878851) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878896), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907878883) });
            weightInfo.CreateTable(StringPool.Get(1907878587), columns);

            columns = new List<ColumnInfo>();
            // This table has seven columns, including a Decimal with Precision 2 and a closing Bit
            // column. Its 1907878971 column is Varchar(50) here but Varchar(500) two tables back,
            // so the two tables do not accept the same maximum length for that name.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907777648), ColumnType = ColumnType.Int, IsPk = true, AutoIncrement = true, Description = StringPool.Get(1907876758) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907858709), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907814636) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878610), ColumnType = ColumnType.Decimal, Length = 18, Precision = 2, Description = StringPool.Get(1907878607) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878971), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907878997) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878864), ColumnType = ColumnType.DateTime, Description = StringPool.Get(1907878851) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878896), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907878883) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907856109), ColumnType = ColumnType.Bit, Description = StringPool.Get(1907878652) });
            weightInfo.CreateTable(StringPool.Get(1907858743), columns);

            columns = new List<ColumnInfo>();
            // This table has nine columns: an Int AutoIncrement key under its own pooled name,
            // 1907803188, followed by eight Decimal columns, all with Length 18 and Precision 6,
            // the highest Precision in this method. No text columns are defined, so the table
            // holds only the key and numeric values.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907803188), ColumnType = ColumnType.Int, IsPk = true, AutoIncrement = true, Description = StringPool.Get(1907876758) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878637), ColumnType = ColumnType.Decimal, Length = 18, Precision = 6, Description = StringPool.Get(1907878416) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878407), ColumnType = ColumnType.Decimal, Length = 18, Precision = 6, Description = StringPool.Get(1907878410) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878457), ColumnType = ColumnType.Decimal, Length = 18, Precision = 6, Description = StringPool.Get(1907878444) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878483), ColumnType = ColumnType.Decimal, Length = 18, Precision = 6, Description = StringPool.Get(1907878470) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878517), ColumnType = ColumnType.Decimal, Length = 18, Precision = 6, Description = StringPool.Get(1907878520) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878511), ColumnType = ColumnType.Decimal, Length = 18, Precision = 6, Description = StringPool.Get(1907878290) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878273), ColumnType = ColumnType.Decimal, Length = 18, Precision = 6, Description = StringPool.Get(1907878324) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878331), ColumnType = ColumnType.Decimal, Length = 18, Precision = 6, Description = StringPool.Get(1907878318) });
            weightInfo.CreateTable(StringPool.Get(1907803194), columns);

            columns = new List<ColumnInfo>();
            // This table has four columns: the key, two Varchar(50) columns and a Bit column. The
            // name 1907878365 used here reappears later as Varchar(75) and again as Varchar(50),
            // so its width depends on the table.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907777648), ColumnType = ColumnType.Int, IsPk = true, AutoIncrement = true, Description = StringPool.Get(1907876758) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907858709), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907815406) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878365), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907878349) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878384), ColumnType = ColumnType.Bit, Description = StringPool.Get(1907878375) });
            weightInfo.CreateTable(StringPool.Get(1907857619), columns);

            columns = new List<ColumnInfo>();
            // This is the largest table in the method, with eighty-one columns in all. Its key is
            // a Varchar with no Length given, so the key's width is whatever applies when Length
            // is left unset. The key of the thirteen-column table further down is defined the same
            // way.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907777648), ColumnType = ColumnType.Varchar, IsPk = true, AutoIncrement = false, Description = StringPool.Get(1907876758) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878376), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907815406) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878148), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907878194) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878179), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907878227) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878208), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907878258) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878243), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907878349) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878034), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907878034) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907753590), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907815494) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878029), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907815564) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878077), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907815780) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878061), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907878099) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878084), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907815676) });
            // Ten Decimal columns with Length 18 and Precision 3 run from here in a block. After
            // them, Varchar(50) columns resume.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878128), ColumnType = ColumnType.Decimal, Length = 18, Precision = 3, Description = StringPool.Get(1907807329) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878125), ColumnType = ColumnType.Decimal, Length = 18, Precision = 3, Description = StringPool.Get(1907807304) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907877919), ColumnType = ColumnType.Decimal, Length = 18, Precision = 3, Description = StringPool.Get(1907877902) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907877939), ColumnType = ColumnType.Decimal, Length = 18, Precision = 3, Description = StringPool.Get(1907877928) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907877981), ColumnType = ColumnType.Decimal, Length = 18, Precision = 3, Description = StringPool.Get(1907877961) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907790775), ColumnType = ColumnType.Decimal, Length = 18, Precision = 3, Description = StringPool.Get(1907878002) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907877991), ColumnType = ColumnType.Decimal, Length = 18, Precision = 3, Description = StringPool.Get(1907877995) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907881884), ColumnType = ColumnType.Decimal, Length = 18, Precision = 3, Description = StringPool.Get(1907881870) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907881919), ColumnType = ColumnType.Decimal, Length = 18, Precision = 3, Description = StringPool.Get(1907881900) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907881937), ColumnType = ColumnType.Decimal, Length = 18, Precision = 3, Description = StringPool.Get(1907881934) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907881983), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907881962) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907881733), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907881777) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907881760), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907881819) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907881800), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907881824) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907881617), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907881609) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907881658), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907881683) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907881676), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907881702) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907881501), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907881526) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907881517), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907881561) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907881550), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907881592) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907881583), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907881369) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907857787), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907856967) });
            // DefaultValue = 0 gives this Int a default in its definition, unlike the two Int
            // columns that close the table. The four Double columns after it are the only
            // floating-point columns in this table.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907881358), ColumnType = ColumnType.Int, DefaultValue = 0, Description = StringPool.Get(1907881380) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907881429), ColumnType = ColumnType.Double, Description = StringPool.Get(1907881413) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907881460), ColumnType = ColumnType.Double, Description = StringPool.Get(1907881447) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907881238), ColumnType = ColumnType.Double, Description = StringPool.Get(1907881217) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907881264), ColumnType = ColumnType.Double, Description = StringPool.Get(1907881262) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907881305), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907881291) });
            // These seven name-as-description Varchar(50) columns repeat, in the same order, the
            // seven closing columns of the eleven-column table built earlier with a single
            // Decimal. They are still separate definitions, so each table can be changed on its
            // own.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879100), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907879100) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879072), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907879072) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879124), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907879124) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879128), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907879128) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879116), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907879116) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879152), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907879152) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879140), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907879140) });
            // Fourteen more Varchar(50) columns whose descriptions equal their names follow the
            // shared seven. The Varchar(50) after them is the first column in a while whose
            // description id differs from its name id.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907881336), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907881336) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907881324), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907881324) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907881104), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907881104) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907881095), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907881095) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907881098), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907881098) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907881145), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907881145) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907881132), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907881132) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907881171), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907881171) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907881158), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907881158) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907881205), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907881205) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907881208), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907881208) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907881199), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907881199) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907880978), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907880978) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907880961), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907880961) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907881012), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907880992) });
            // Three Int columns with DefaultValue = 0 share description id 1907878375. The same id
            // describes the Bit column in the four-column table above.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907881041), ColumnType = ColumnType.Int, DefaultValue = 0, Description = StringPool.Get(1907878375) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907881037), ColumnType = ColumnType.Int, DefaultValue = 0, Description = StringPool.Get(1907878375) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907881080), ColumnType = ColumnType.Int, DefaultValue = 0, Description = StringPool.Get(1907878375) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907880855), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907880833) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907880886), ColumnType = ColumnType.Int, Description = StringPool.Get(1907880866) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907880927), ColumnType = ColumnType.Int, Description = StringPool.Get(1907880927) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907880948), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907880952) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907880941), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907815406) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907880734), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907815750) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907880713), ColumnType = ColumnType.Int, DefaultValue = 0, Description = StringPool.Get(1907880713) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907880741), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907880741) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907880746), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907878706) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907880772), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907878722) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907880821), ColumnType = ColumnType.Decimal, Length = 18, Precision = 3, Description = StringPool.Get(1907880800) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907880593), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907880593) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907880578), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907880626) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907880609), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907880670) });
            // The table ends with two Int columns that have no default. The list then goes
            // straight to weightInfo without an AddColumnInfo step, so this table gets only the
            // columns listed here.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907880649), ColumnType = ColumnType.Int, Description = StringPool.Get(1907880676) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907880471), ColumnType = ColumnType.Int, Description = StringPool.Get(1907880452) });
            weightInfo.CreateTable(StringPool.Get(1907880501), columns);

            columns = new List<ColumnInfo>();
            // This two-column table is the only one in the method with no IsPk column, so no key
            // is defined for it here. Neither Varchar column sets a Length.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907880533), ColumnType = ColumnType.Varchar, Description = StringPool.Get(1907880517) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907857467), ColumnType = ColumnType.Varchar, Description = StringPool.Get(1907880526) });
            weightInfo.CreateTable(StringPool.Get(1907857493), columns);

            columns = new List<ColumnInfo>();
            // This table has twenty-three columns with a Varchar(50) key that does not
            // auto-increment. Eleven Decimal columns, each with Length 18 and Precision 2, follow
            // the two Varchar(50) columns after the key.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907777648), ColumnType = ColumnType.Varchar, Length = 50, IsPk = true, AutoIncrement = false, Description = StringPool.Get(1907876758) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907880575), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907814636) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907880555), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907880351) });
            // This Decimal uses description 1907878607. The same description appears on the
            // Precision 2 Decimal in the seven-column table and on another Decimal a few columns
            // below.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907777793), ColumnType = ColumnType.Decimal, Length = 18, Precision = 2, Description = StringPool.Get(1907878607) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907777854), ColumnType = ColumnType.Decimal, Length = 18, Precision = 2, Description = StringPool.Get(1907880320) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907777837), ColumnType = ColumnType.Decimal, Length = 18, Precision = 2, Description = StringPool.Get(1907877995) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907880373), ColumnType = ColumnType.Decimal, Length = 18, Precision = 2, Description = string.Empty });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907880355), ColumnType = ColumnType.Decimal, Length = 18, Precision = 2, Description = StringPool.Get(1907814651) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907880409), ColumnType = ColumnType.Decimal, Length = 18, Precision = 2, Description = StringPool.Get(1907878607) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907880433), ColumnType = ColumnType.Decimal, Length = 18, Precision = 2, Description = string.Empty });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907880421), ColumnType = ColumnType.Decimal, Length = 18, Precision = 2, Description = string.Empty });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907880210), ColumnType = ColumnType.Decimal, Length = 18, Precision = 2, Description = string.Empty });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907880201), ColumnType = ColumnType.Decimal, Length = 18, Precision = 2, Description = string.Empty });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907880224), ColumnType = ColumnType.Decimal, Length = 18, Precision = 2, Description = string.Empty });
            // Column 1907778070 is a DateTime here, while the SysInfo tables declare it as
            // Varchar. This table's copy therefore holds dates, and the others hold text.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907778070), ColumnType = ColumnType.DateTime, Description = StringPool.Get(1907878851) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907880272), ColumnType = ColumnType.Varchar, Length = 50, Description = string.Empty });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907880258), ColumnType = ColumnType.Varchar, Length = 50, Description = string.Empty });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907778027), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907880319) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907880302), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907880088) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907880073), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907880833) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907799684), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907880120) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907778279), ColumnType = ColumnType.Int, Description = StringPool.Get(1907880105) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907880158), ColumnType = ColumnType.Int, Description = StringPool.Get(1907880139) });
            weightInfo.CreateTable(StringPool.Get(1907857697), columns);

            columns = new List<ColumnInfo>();
            // This table has thirteen columns with a Varchar key that has no Length. Columns
            // 1907815218 through 1907815291 reuse the first five names of the fifteen-column
            // name-as-description table, but here they carry their own description ids.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907777648), ColumnType = ColumnType.Varchar, IsPk = true, AutoIncrement = false, Description = StringPool.Get(1907876758) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878376), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907814636) });
            // Column 1907878365 is Varchar(75) here, wider than the Varchar(50) it has in the
            // four-column table and in the twenty-column table.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878365), ColumnType = ColumnType.Varchar, Length = 75, Description = StringPool.Get(1907880184) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907880173), ColumnType = ColumnType.Varchar, Length = 25, Description = StringPool.Get(1907879955) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879940), ColumnType = ColumnType.Varchar, Length = 25, Description = StringPool.Get(1907879945) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907815218), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907879986) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907815210), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907879969) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907815126), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907880020) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907814705), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907880027) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907815291), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907880014) });
            // This DateTime column is given Length 75. Every other DateTime column in this method
            // leaves Length unset, so whatever CreateTable does with Length for DateTime applies
            // here alone.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907880061), ColumnType = ColumnType.DateTime, Length = 75, Description = StringPool.Get(1907880035) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883920), ColumnType = ColumnType.Varchar, Length = 75, Description = StringPool.Get(1907883904) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907857787), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907856967) });
            weightInfo.CreateTable(StringPool.Get(1907883959), columns);

            columns = new List<ColumnInfo>();
            // This table has eight columns, keyed by a Varchar(50) 1907876586, the same key name
            // the fourth and fifth SysInfo tables use. It ends with two DateTime columns.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907876586), ColumnType = ColumnType.Varchar, Length = 50, IsPk = true, AutoIncrement = false, Description = StringPool.Get(1907876758) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883940), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907883947) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883976), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907884007) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883798), ColumnType = ColumnType.Varchar, Length = 200, Description = StringPool.Get(1907883777) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883830), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907883814) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883869), ColumnType = ColumnType.Varchar, Length = 500, Description = StringPool.Get(1907883849) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883902), ColumnType = ColumnType.DateTime, Description = StringPool.Get(1907880833) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883883), ColumnType = ColumnType.DateTime, Description = StringPool.Get(1907881369) });
            weightInfo.CreateTable(StringPool.Get(1907883652), columns);

            columns = new List<ColumnInfo>();
            // This table has ten columns with an Int AutoIncrement key named 1907810543, a name
            // used for a key only here. The last column is an Int with DefaultValue = 0.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907810543), ColumnType = ColumnType.Int, IsPk = true, AutoIncrement = true, Description = StringPool.Get(1907876758) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907798924), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907815201) });
            // This column has the same pooled name as the key of the eight-Decimal table but is
            // declared Varchar(50) here rather than Int, so code comparing the two columns works
            // with different types.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907803188), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907878722) });
            // Column 1907878771 is Varchar(200) here, while the eleven-column table and the
            // twenty-column table declare it as Varchar(50).
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878771), ColumnType = ColumnType.Varchar, Length = 200, Description = StringPool.Get(1907815636) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878896), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907883703) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878864), ColumnType = ColumnType.Varchar, Length = 500, Description = StringPool.Get(1907883684) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883733), ColumnType = ColumnType.DateTime, Description = StringPool.Get(1907881592) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883716), ColumnType = ColumnType.DateTime, Description = StringPool.Get(1907881369) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883767), ColumnType = ColumnType.DateTime, Description = StringPool.Get(1907883767) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883748), ColumnType = ColumnType.Int, DefaultValue = 0, Description = StringPool.Get(1907883542) });
            weightInfo.CreateTable(StringPool.Get(1907883583), columns);

            columns = new List<ColumnInfo>();
            // This table has twenty columns. Several Varchar columns are only 25 wide, so a
            // 30-character value fits the Varchar(50) columns but not those.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907777648), ColumnType = ColumnType.Int, IsPk = true, AutoIncrement = true, Description = StringPool.Get(1907876758) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883563), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907814887) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878365), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907878349) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883610), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907815780) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907878771), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907883638) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883623), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907815676) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883412), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907814888) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907858116), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907815494) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883418), ColumnType = ColumnType.Int, Description = StringPool.Get(1907883400) });
            // This is the only Decimal in the method that sets a DefaultValue. The default is 0,
            // with Precision 3.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883453), ColumnType = ColumnType.Decimal, Length = 18, Precision = 3, DefaultValue = 0, Description = StringPool.Get(1907807304) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883436), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907883481) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883470), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907883514) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883499), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907815348) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883290), ColumnType = ColumnType.Varchar, Length = 25, Description = StringPool.Get(1907883273) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883314), ColumnType = ColumnType.Varchar, Length = 25, Description = StringPool.Get(1907814888) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907880061), ColumnType = ColumnType.Varchar, Length = 25, Description = StringPool.Get(1907883904) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883920), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907880035) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883299), ColumnType = ColumnType.Varchar, Length = 25, Description = StringPool.Get(1907881592) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879351), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907881369) });
            // Column 1907877651 closes the list at width 150. The list goes to weightInfo as it
            // stands, with no AddColumnInfo step.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907877651), ColumnType = ColumnType.Varchar, Length = 150, Description = StringPool.Get(1907856967) });
            weightInfo.CreateTable(StringPool.Get(1907883356), columns);

            columns = new List<ColumnInfo>();
            // This table has thirty-four columns: the Int AutoIncrement key, the fourteen
            // name-as-description Varchar(50) columns of the fifteen-column table in the same
            // order, and nineteen more. Every non-key column here has a description id equal to
            // its name id.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907777648), ColumnType = ColumnType.Int, IsPk = true, AutoIncrement = true, Description = StringPool.Get(1907876758) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907815218), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907815218) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907815210), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907815210) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907815126), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907815126) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907814705), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907814705) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907815291), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907815291) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907814692), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907814692) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907814699), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907814699) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907814750), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907814750) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907763872), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907763872) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907815165), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907815165) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907814926), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907814926) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879282), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907879282) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879264), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907879264) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907879062), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907879062) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883330), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907883330) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883376), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907883376) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883366), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907883366) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883156), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907883156) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883162), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907883162) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883144), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907883144) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883198), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907883198) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883180), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907883180) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883218), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907883218) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883200), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907883200) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883254), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907883254) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883236), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907883236) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883242), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907883242) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883032), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907883032) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883022), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907883022) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883068), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907883068) });
            // This is the only Bit column that sets a Length, 1. The other Bit columns in the
            // method leave Length unset.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883042), ColumnType = ColumnType.Bit, Length = 1, Description = StringPool.Get(1907883042) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883089), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907883089) });
            // A DateTime closes this list, and the list goes to weightInfo unchanged, with no
            // AddColumnInfo step.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883076), ColumnType = ColumnType.DateTime, Description = StringPool.Get(1907883076) });
            weightInfo.CreateTable(StringPool.Get(1907883127), columns);

            columns = new List<ColumnInfo>();
            // This table has seven columns: a Varchar(50) 1907876586 key and six Varchar(50)
            // columns. AddColumnInfo is applied to this weightInfo table and to the fifth SysInfo
            // table, so a change inside AddColumnInfo affects tables in both stores.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907876586), ColumnType = ColumnType.Varchar, Length = 50, IsPk = true, AutoIncrement = false, Description = StringPool.Get(1907876758) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907883107), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907882898) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907882893), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907882940) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907882925), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907882972) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907882957), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907883004) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907882989), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907882780) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907882765), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907882815) });
            // As at line 90, the list returned by AddColumnInfo is what gets created, with
            // the shared columns placed after this table's own.
            columns = this.AddColumnInfo(columns);
            weightInfo.CreateTable(StringPool.Get(1907857514), columns);

            columns = new List<ColumnInfo>();
            // This table has six columns with a Varchar(50) key. Two Int columns follow with
            // explicit NotNull = false and defaults, and a Varchar(200) closes it.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907876586), ColumnType = ColumnType.Varchar, Length = 50, IsPk = true, AutoIncrement = false, Description = StringPool.Get(1907876758) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907882796), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907815201) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907882835), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907882822) });
            // NotNull is set to false explicitly alongside a DefaultValue of 99, so the column
            // admits null yet carries a non-null default. The next column does the same with a
            // default of 1.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907857148), ColumnType = ColumnType.Int, NotNull = false, DefaultValue = 99, Description = StringPool.Get(1907882827) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907882876), ColumnType = ColumnType.Int, NotNull = false, DefaultValue = 1, Description = StringPool.Get(1907882861) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907856982), ColumnType = ColumnType.Varchar, Length = 200, Description = StringPool.Get(1907856967) });
            // This table goes back to SysInfo even though it comes after the weightInfo tables.
            // Placement in the method does not decide the store.
            SysInfo.CreateTable(StringPool.Get(1907882642), columns);

            columns = new List<ColumnInfo>();
            // This table has eleven columns, keyed by 1907799267, a key name shared only with the
            // final table. Two Int columns default to 0. The list ends with a Varchar(200), a
            // Varchar(50) and a DateTime that the final table also ends with.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907799267), ColumnType = ColumnType.Varchar, Length = 50, IsPk = true, AutoIncrement = false, Description = StringPool.Get(1907876758) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907882632), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907882663) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907767752), ColumnType = ColumnType.DateTime, Description = StringPool.Get(1907882708) });
            // This Double column appears again in the final table with the same name and
            // description. The two are separate definitions, so changing one leaves the other as
            // it is.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907767768), ColumnType = ColumnType.Double, Description = StringPool.Get(1907882693) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907882740), ColumnType = ColumnType.Int, Description = StringPool.Get(1907882724), DefaultValue = 0 });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907882517), ColumnType = ColumnType.DateTime, Description = StringPool.Get(1907882501) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907882506), ColumnType = ColumnType.Int, Description = StringPool.Get(1907882532), DefaultValue = 0 });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907792352), ColumnType = ColumnType.DateTime, Description = StringPool.Get(1907880833) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907882581), ColumnType = ColumnType.Varchar, Length = 200, Description = StringPool.Get(1907856967) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907882584), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907881592) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907792154), ColumnType = ColumnType.DateTime, Description = StringPool.Get(1907881369) });
            weightInfo.CreateTable(StringPool.Get(1907882574), columns);

            columns = new List<ColumnInfo>();
            // This final table has eleven columns, keyed like the one before. After its Double
            // come two Varchar(50) columns and four Decimal columns with Precision 3, then the
            // shared closing three columns.
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907799267), ColumnType = ColumnType.Varchar, Length = 50, IsPk = true, AutoIncrement = false, Description = StringPool.Get(1907876758) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907767768), ColumnType = ColumnType.Double, Description = StringPool.Get(1907882693) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907882620), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907882604) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907882397), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907815242) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907882381), ColumnType = ColumnType.Decimal, Length = 18, Precision = 3, Description = StringPool.Get(1907882431) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907882408), ColumnType = ColumnType.Decimal, Length = 18, Precision = 3, Description = StringPool.Get(1907882457) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907882442), ColumnType = ColumnType.Decimal, Length = 18, Precision = 3, Description = StringPool.Get(1907882468) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907767594), ColumnType = ColumnType.Decimal, Length = 18, Precision = 3, Description = StringPool.Get(1907882257) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907882581), ColumnType = ColumnType.Varchar, Length = 200, Description = StringPool.Get(1907856967) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907882584), ColumnType = ColumnType.Varchar, Length = 50, Description = StringPool.Get(1907881592) });
            columns.Add(new ColumnInfo { ColumnName = StringPool.Get(1907792154), ColumnType = ColumnType.DateTime, Description = StringPool.Get(1907881369) });
            // The method ends once this call returns. Return values from CreateTable, if any, are
            // not inspected anywhere here, so nothing in this method confirms that a given table
            // was created.
            weightInfo.CreateTable(StringPool.Get(1907882242), columns);
        }
    }
}
