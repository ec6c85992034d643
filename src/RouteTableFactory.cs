/*
 * Builds a lookup table that maps each message type's integer key to the entry used to handle it.
 * Each line takes one member of the given MessageSource, computes its key with get4Bin(), and
 * stores an entry that pairs that same member with its matching static handler. Because the table
 * is filled with Add, the build only succeeds when every key is distinct. The method keeps no
 * state between calls: each call fills a new dictionary and hands it back to the caller.
 */
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Windows.Forms;

internal sealed partial class RouteTableFactory
{

    /// <summary>
    /// 初始化消息路由字典。注意是静态的。
    /// </summary>
    private static Dictionary<int, RouteEntry> dicDm(MessageSource cps)
    {
        Dictionary<int, RouteEntry> dic = new Dictionary<int, RouteEntry>(256);

        // Every line follows the same pattern. The key comes from the member itself, and the same
        // member goes into the entry next to its handler, so one lookup by key gives back both the
        // source object and the handler. get4Bin() runs once per line, at build time. The
        // resulting key is stored as an int value, so the table keeps that number even if the
        // member would later report a different one.
        dic.Add(cps.Type164.get4Bin(), new RouteEntry(cps.Type164, HandleType164));
        // Dictionary.Add throws ArgumentException when the key is already present. So this key
        // must differ from the one added on the line above, and every later line must produce a
        // key unlike all the keys before it. A single collision anywhere stops the whole build.
        dic.Add(cps.Type185.get4Bin(), new RouteEntry(cps.Type185, HandleType185));
        // The lines do not follow the numeric order of the member names. That has no effect on
        // lookups, since the dictionary finds entries by key and not by position. A new route can
        // go on any line, as long as no member is registered twice.
        dic.Add(cps.Type091.get4Bin(), new RouteEntry(cps.Type091, HandleType091));
        // Each HandleTypeNNN here is a method group that is converted to a delegate when it is
        // passed to the constructor. This method is static and names no receiver, so each handler
        // must be a static method; an instance method in this spot would not compile.
        dic.Add(cps.Type208.get4Bin(), new RouteEntry(cps.Type208, HandleType208));
        dic.Add(cps.Type196.get4Bin(), new RouteEntry(cps.Type196, HandleType196));
        dic.Add(cps.Type060.get4Bin(), new RouteEntry(cps.Type060, HandleType060));
        dic.Add(cps.Type121.get4Bin(), new RouteEntry(cps.Type121, HandleType121));
        dic.Add(cps.Type036.get4Bin(), new RouteEntry(cps.Type036, HandleType036));
        dic.Add(cps.Type216.get4Bin(), new RouteEntry(cps.Type216, HandleType216));
        dic.Add(cps.Type003.get4Bin(), new RouteEntry(cps.Type003, HandleType003));
        dic.Add(cps.Type032.get4Bin(), new RouteEntry(cps.Type032, HandleType032));
        dic.Add(cps.Type037.get4Bin(), new RouteEntry(cps.Type037, HandleType037));
        dic.Add(cps.Type014.get4Bin(), new RouteEntry(cps.Type014, HandleType014));
        dic.Add(cps.Type064.get4Bin(), new RouteEntry(cps.Type064, HandleType064));
        dic.Add(cps.Type146.get4Bin(), new RouteEntry(cps.Type146, HandleType146));
        dic.Add(cps.Type143.get4Bin(), new RouteEntry(cps.Type143, HandleType143));
        dic.Add(cps.Type077.get4Bin(), new RouteEntry(cps.Type077, HandleType077));
        dic.Add(cps.Type226.get4Bin(), new RouteEntry(cps.Type226, HandleType226));
        dic.Add(cps.Type211.get4Bin(), new RouteEntry(cps.Type211, HandleType211));
        dic.Add(cps.Type168.get4Bin(), new RouteEntry(cps.Type168, HandleType168));
        dic.Add(cps.Type010.get4Bin(), new RouteEntry(cps.Type010, HandleType010));
        dic.Add(cps.Type206.get4Bin(), new RouteEntry(cps.Type206, HandleType206));
        dic.Add(cps.Type029.get4Bin(), new RouteEntry(cps.Type029, HandleType029));
        dic.Add(cps.Type178.get4Bin(), new RouteEntry(cps.Type178, HandleType178));
        dic.Add(cps.Type040.get4Bin(), new RouteEntry(cps.Type040, HandleType040));
        dic.Add(cps.Type172.get4Bin(), new RouteEntry(cps.Type172, HandleType172));
        dic.Add(cps.Type016.get4Bin(), new RouteEntry(cps.Type016, HandleType016));
        dic.Add(cps.Type177.get4Bin(), new RouteEntry(cps.Type177, HandleType177));
        dic.Add(cps.Type125.get4Bin(), new RouteEntry(cps.Type125, HandleType125));
        dic.Add(cps.Type187.get4Bin(), new RouteEntry(cps.Type187, HandleType187));
        dic.Add(cps.Type194.get4Bin(), new RouteEntry(cps.Type194, HandleType194));
        dic.Add(cps.Type215.get4Bin(), new RouteEntry(cps.Type215, HandleType215));
        dic.Add(cps.Type166.get4Bin(), new RouteEntry(cps.Type166, HandleType166));
        dic.Add(cps.Type135.get4Bin(), new RouteEntry(cps.Type135, HandleType135));
        dic.Add(cps.Type129.get4Bin(), new RouteEntry(cps.Type129, HandleType129));
        dic.Add(cps.Type150.get4Bin(), new RouteEntry(cps.Type150, HandleType150));
        dic.Add(cps.Type149.get4Bin(), new RouteEntry(cps.Type149, HandleType149));
        dic.Add(cps.Type103.get4Bin(), new RouteEntry(cps.Type103, HandleType103));
        dic.Add(cps.Type068.get4Bin(), new RouteEntry(cps.Type068, HandleType068));
        dic.Add(cps.Type212.get4Bin(), new RouteEntry(cps.Type212, HandleType212));
        dic.Add(cps.Type137.get4Bin(), new RouteEntry(cps.Type137, HandleType137));
        dic.Add(cps.Type128.get4Bin(), new RouteEntry(cps.Type128, HandleType128));
        dic.Add(cps.Type079.get4Bin(), new RouteEntry(cps.Type079, HandleType079));
        dic.Add(cps.Type042.get4Bin(), new RouteEntry(cps.Type042, HandleType042));
        dic.Add(cps.Type158.get4Bin(), new RouteEntry(cps.Type158, HandleType158));
        dic.Add(cps.Type138.get4Bin(), new RouteEntry(cps.Type138, HandleType138));
        dic.Add(cps.Type007.get4Bin(), new RouteEntry(cps.Type007, HandleType007));
        dic.Add(cps.Type131.get4Bin(), new RouteEntry(cps.Type131, HandleType131));
        dic.Add(cps.Type082.get4Bin(), new RouteEntry(cps.Type082, HandleType082));
        // This is the 50th entry. Nothing checks that the TypeNNN member and the HandleTypeNNN
        // handler on a line share the same number. A mismatched pair would compile and route that
        // member's key to another type's handler, so each pair has to be kept in step by hand when
        // a line is edited.
        dic.Add(cps.Type144.get4Bin(), new RouteEntry(cps.Type144, HandleType144));
        dic.Add(cps.Type090.get4Bin(), new RouteEntry(cps.Type090, HandleType090));
        dic.Add(cps.Type023.get4Bin(), new RouteEntry(cps.Type023, HandleType023));
        dic.Add(cps.Type151.get4Bin(), new RouteEntry(cps.Type151, HandleType151));
        dic.Add(cps.Type180.get4Bin(), new RouteEntry(cps.Type180, HandleType180));
        dic.Add(cps.Type209.get4Bin(), new RouteEntry(cps.Type209, HandleType209));
        dic.Add(cps.Type117.get4Bin(), new RouteEntry(cps.Type117, HandleType117));
        dic.Add(cps.Type002.get4Bin(), new RouteEntry(cps.Type002, HandleType002));
        dic.Add(cps.Type052.get4Bin(), new RouteEntry(cps.Type052, HandleType052));
        dic.Add(cps.Type153.get4Bin(), new RouteEntry(cps.Type153, HandleType153));
        dic.Add(cps.Type110.get4Bin(), new RouteEntry(cps.Type110, HandleType110));
        dic.Add(cps.Type165.get4Bin(), new RouteEntry(cps.Type165, HandleType165));
        dic.Add(cps.Type011.get4Bin(), new RouteEntry(cps.Type011, HandleType011));
        dic.Add(cps.Type021.get4Bin(), new RouteEntry(cps.Type021, HandleType021));
        dic.Add(cps.Type134.get4Bin(), new RouteEntry(cps.Type134, HandleType134));
        dic.Add(cps.Type112.get4Bin(), new RouteEntry(cps.Type112, HandleType112));
        dic.Add(cps.Type056.get4Bin(), new RouteEntry(cps.Type056, HandleType056));
        dic.Add(cps.Type012.get4Bin(), new RouteEntry(cps.Type012, HandleType012));
        dic.Add(cps.Type100.get4Bin(), new RouteEntry(cps.Type100, HandleType100));
        dic.Add(cps.Type051.get4Bin(), new RouteEntry(cps.Type051, HandleType051));
        dic.Add(cps.Type201.get4Bin(), new RouteEntry(cps.Type201, HandleType201));
        dic.Add(cps.Type027.get4Bin(), new RouteEntry(cps.Type027, HandleType027));
        dic.Add(cps.Type214.get4Bin(), new RouteEntry(cps.Type214, HandleType214));
        dic.Add(cps.Type167.get4Bin(), new RouteEntry(cps.Type167, HandleType167));
        dic.Add(cps.Type173.get4Bin(), new RouteEntry(cps.Type173, HandleType173));
        dic.Add(cps.Type225.get4Bin(), new RouteEntry(cps.Type225, HandleType225));
        dic.Add(cps.Type062.get4Bin(), new RouteEntry(cps.Type062, HandleType062));
        dic.Add(cps.Type071.get4Bin(), new RouteEntry(cps.Type071, HandleType071));
        dic.Add(cps.Type018.get4Bin(), new RouteEntry(cps.Type018, HandleType018));
        dic.Add(cps.Type140.get4Bin(), new RouteEntry(cps.Type140, HandleType140));
        dic.Add(cps.Type224.get4Bin(), new RouteEntry(cps.Type224, HandleType224));
        dic.Add(cps.Type013.get4Bin(), new RouteEntry(cps.Type013, HandleType013));
        dic.Add(cps.Type057.get4Bin(), new RouteEntry(cps.Type057, HandleType057));
        dic.Add(cps.Type098.get4Bin(), new RouteEntry(cps.Type098, HandleType098));
        dic.Add(cps.Type033.get4Bin(), new RouteEntry(cps.Type033, HandleType033));
        dic.Add(cps.Type084.get4Bin(), new RouteEntry(cps.Type084, HandleType084));
        dic.Add(cps.Type217.get4Bin(), new RouteEntry(cps.Type217, HandleType217));
        dic.Add(cps.Type046.get4Bin(), new RouteEntry(cps.Type046, HandleType046));
        dic.Add(cps.Type142.get4Bin(), new RouteEntry(cps.Type142, HandleType142));
        dic.Add(cps.Type114.get4Bin(), new RouteEntry(cps.Type114, HandleType114));
        dic.Add(cps.Type004.get4Bin(), new RouteEntry(cps.Type004, HandleType004));
        dic.Add(cps.Type085.get4Bin(), new RouteEntry(cps.Type085, HandleType085));
        dic.Add(cps.Type145.get4Bin(), new RouteEntry(cps.Type145, HandleType145));
        dic.Add(cps.Type148.get4Bin(), new RouteEntry(cps.Type148, HandleType148));
        dic.Add(cps.Type116.get4Bin(), new RouteEntry(cps.Type116, HandleType116));
        dic.Add(cps.Type038.get4Bin(), new RouteEntry(cps.Type038, HandleType038));
        dic.Add(cps.Type191.get4Bin(), new RouteEntry(cps.Type191, HandleType191));
        dic.Add(cps.Type210.get4Bin(), new RouteEntry(cps.Type210, HandleType210));
        dic.Add(cps.Type175.get4Bin(), new RouteEntry(cps.Type175, HandleType175));
        dic.Add(cps.Type061.get4Bin(), new RouteEntry(cps.Type061, HandleType061));
        // After this line the table holds 100 entries, still well inside the initial capacity of
        // 256.
        dic.Add(cps.Type070.get4Bin(), new RouteEntry(cps.Type070, HandleType070));
        dic.Add(cps.Type119.get4Bin(), new RouteEntry(cps.Type119, HandleType119));
        dic.Add(cps.Type219.get4Bin(), new RouteEntry(cps.Type219, HandleType219));
        dic.Add(cps.Type118.get4Bin(), new RouteEntry(cps.Type118, HandleType118));
        dic.Add(cps.Type123.get4Bin(), new RouteEntry(cps.Type123, HandleType123));
        dic.Add(cps.Type156.get4Bin(), new RouteEntry(cps.Type156, HandleType156));
        dic.Add(cps.Type122.get4Bin(), new RouteEntry(cps.Type122, HandleType122));
        dic.Add(cps.Type009.get4Bin(), new RouteEntry(cps.Type009, HandleType009));
        dic.Add(cps.Type097.get4Bin(), new RouteEntry(cps.Type097, HandleType097));
        dic.Add(cps.Type034.get4Bin(), new RouteEntry(cps.Type034, HandleType034));
        dic.Add(cps.Type001.get4Bin(), new RouteEntry(cps.Type001, HandleType001));
        dic.Add(cps.Type020.get4Bin(), new RouteEntry(cps.Type020, HandleType020));
        dic.Add(cps.Type160.get4Bin(), new RouteEntry(cps.Type160, HandleType160));
        dic.Add(cps.Type043.get4Bin(), new RouteEntry(cps.Type043, HandleType043));
        dic.Add(cps.Type107.get4Bin(), new RouteEntry(cps.Type107, HandleType107));
        dic.Add(cps.Type221.get4Bin(), new RouteEntry(cps.Type221, HandleType221));
        dic.Add(cps.Type083.get4Bin(), new RouteEntry(cps.Type083, HandleType083));
        dic.Add(cps.Type111.get4Bin(), new RouteEntry(cps.Type111, HandleType111));
        dic.Add(cps.Type136.get4Bin(), new RouteEntry(cps.Type136, HandleType136));
        dic.Add(cps.Type113.get4Bin(), new RouteEntry(cps.Type113, HandleType113));
        dic.Add(cps.Type073.get4Bin(), new RouteEntry(cps.Type073, HandleType073));
        dic.Add(cps.Type126.get4Bin(), new RouteEntry(cps.Type126, HandleType126));
        dic.Add(cps.Type039.get4Bin(), new RouteEntry(cps.Type039, HandleType039));
        dic.Add(cps.Type182.get4Bin(), new RouteEntry(cps.Type182, HandleType182));
        dic.Add(cps.Type094.get4Bin(), new RouteEntry(cps.Type094, HandleType094));
        dic.Add(cps.Type030.get4Bin(), new RouteEntry(cps.Type030, HandleType030));
        dic.Add(cps.Type081.get4Bin(), new RouteEntry(cps.Type081, HandleType081));
        dic.Add(cps.Type204.get4Bin(), new RouteEntry(cps.Type204, HandleType204));
        dic.Add(cps.Type223.get4Bin(), new RouteEntry(cps.Type223, HandleType223));
        dic.Add(cps.Type193.get4Bin(), new RouteEntry(cps.Type193, HandleType193));
        dic.Add(cps.Type181.get4Bin(), new RouteEntry(cps.Type181, HandleType181));
        dic.Add(cps.Type162.get4Bin(), new RouteEntry(cps.Type162, HandleType162));
        dic.Add(cps.Type105.get4Bin(), new RouteEntry(cps.Type105, HandleType105));
        dic.Add(cps.Type205.get4Bin(), new RouteEntry(cps.Type205, HandleType205));
        dic.Add(cps.Type095.get4Bin(), new RouteEntry(cps.Type095, HandleType095));
        dic.Add(cps.Type096.get4Bin(), new RouteEntry(cps.Type096, HandleType096));
        dic.Add(cps.Type087.get4Bin(), new RouteEntry(cps.Type087, HandleType087));
        dic.Add(cps.Type192.get4Bin(), new RouteEntry(cps.Type192, HandleType192));
        dic.Add(cps.Type078.get4Bin(), new RouteEntry(cps.Type078, HandleType078));
        dic.Add(cps.Type169.get4Bin(), new RouteEntry(cps.Type169, HandleType169));
        dic.Add(cps.Type076.get4Bin(), new RouteEntry(cps.Type076, HandleType076));
        dic.Add(cps.Type147.get4Bin(), new RouteEntry(cps.Type147, HandleType147));
        dic.Add(cps.Type120.get4Bin(), new RouteEntry(cps.Type120, HandleType120));
        dic.Add(cps.Type063.get4Bin(), new RouteEntry(cps.Type063, HandleType063));
        dic.Add(cps.Type080.get4Bin(), new RouteEntry(cps.Type080, HandleType080));
        dic.Add(cps.Type058.get4Bin(), new RouteEntry(cps.Type058, HandleType058));
        dic.Add(cps.Type161.get4Bin(), new RouteEntry(cps.Type161, HandleType161));
        dic.Add(cps.Type088.get4Bin(), new RouteEntry(cps.Type088, HandleType088));
        dic.Add(cps.Type155.get4Bin(), new RouteEntry(cps.Type155, HandleType155));
        dic.Add(cps.Type154.get4Bin(), new RouteEntry(cps.Type154, HandleType154));
        // This is the 150th entry. The dictionary is still only a local variable at this point. If
        // get4Bin() or Add throws on this or any other line, the exception leaves the method and
        // the partly filled table is dropped with it, so no caller ever receives a half-built
        // routing table.
        dic.Add(cps.Type163.get4Bin(), new RouteEntry(cps.Type163, HandleType163));
        dic.Add(cps.Type104.get4Bin(), new RouteEntry(cps.Type104, HandleType104));
        dic.Add(cps.Type189.get4Bin(), new RouteEntry(cps.Type189, HandleType189));
        dic.Add(cps.Type059.get4Bin(), new RouteEntry(cps.Type059, HandleType059));
        dic.Add(cps.Type053.get4Bin(), new RouteEntry(cps.Type053, HandleType053));
        dic.Add(cps.Type017.get4Bin(), new RouteEntry(cps.Type017, HandleType017));
        dic.Add(cps.Type092.get4Bin(), new RouteEntry(cps.Type092, HandleType092));
        dic.Add(cps.Type207.get4Bin(), new RouteEntry(cps.Type207, HandleType207));
        dic.Add(cps.Type055.get4Bin(), new RouteEntry(cps.Type055, HandleType055));
        dic.Add(cps.Type035.get4Bin(), new RouteEntry(cps.Type035, HandleType035));
        dic.Add(cps.Type188.get4Bin(), new RouteEntry(cps.Type188, HandleType188));
        dic.Add(cps.Type022.get4Bin(), new RouteEntry(cps.Type022, HandleType022));
        dic.Add(cps.Type089.get4Bin(), new RouteEntry(cps.Type089, HandleType089));
        dic.Add(cps.Type203.get4Bin(), new RouteEntry(cps.Type203, HandleType203));
        dic.Add(cps.Type220.get4Bin(), new RouteEntry(cps.Type220, HandleType220));
        dic.Add(cps.Type202.get4Bin(), new RouteEntry(cps.Type202, HandleType202));
        dic.Add(cps.Type075.get4Bin(), new RouteEntry(cps.Type075, HandleType075));
        dic.Add(cps.Type159.get4Bin(), new RouteEntry(cps.Type159, HandleType159));
        dic.Add(cps.Type041.get4Bin(), new RouteEntry(cps.Type041, HandleType041));
        dic.Add(cps.Type127.get4Bin(), new RouteEntry(cps.Type127, HandleType127));
        dic.Add(cps.Type198.get4Bin(), new RouteEntry(cps.Type198, HandleType198));
        dic.Add(cps.Type132.get4Bin(), new RouteEntry(cps.Type132, HandleType132));
        dic.Add(cps.Type179.get4Bin(), new RouteEntry(cps.Type179, HandleType179));
        dic.Add(cps.Type006.get4Bin(), new RouteEntry(cps.Type006, HandleType006));
        dic.Add(cps.Type054.get4Bin(), new RouteEntry(cps.Type054, HandleType054));
        dic.Add(cps.Type227.get4Bin(), new RouteEntry(cps.Type227, HandleType227));
        dic.Add(cps.Type222.get4Bin(), new RouteEntry(cps.Type222, HandleType222));
        dic.Add(cps.Type106.get4Bin(), new RouteEntry(cps.Type106, HandleType106));
        dic.Add(cps.Type015.get4Bin(), new RouteEntry(cps.Type015, HandleType015));
        dic.Add(cps.Type048.get4Bin(), new RouteEntry(cps.Type048, HandleType048));
        dic.Add(cps.Type026.get4Bin(), new RouteEntry(cps.Type026, HandleType026));
        dic.Add(cps.Type157.get4Bin(), new RouteEntry(cps.Type157, HandleType157));
        dic.Add(cps.Type186.get4Bin(), new RouteEntry(cps.Type186, HandleType186));
        dic.Add(cps.Type093.get4Bin(), new RouteEntry(cps.Type093, HandleType093));
        dic.Add(cps.Type031.get4Bin(), new RouteEntry(cps.Type031, HandleType031));
        dic.Add(cps.Type130.get4Bin(), new RouteEntry(cps.Type130, HandleType130));
        dic.Add(cps.Type133.get4Bin(), new RouteEntry(cps.Type133, HandleType133));
        dic.Add(cps.Type028.get4Bin(), new RouteEntry(cps.Type028, HandleType028));
        dic.Add(cps.Type139.get4Bin(), new RouteEntry(cps.Type139, HandleType139));
        dic.Add(cps.Type019.get4Bin(), new RouteEntry(cps.Type019, HandleType019));
        dic.Add(cps.Type141.get4Bin(), new RouteEntry(cps.Type141, HandleType141));
        dic.Add(cps.Type108.get4Bin(), new RouteEntry(cps.Type108, HandleType108));
        dic.Add(cps.Type184.get4Bin(), new RouteEntry(cps.Type184, HandleType184));
        dic.Add(cps.Type072.get4Bin(), new RouteEntry(cps.Type072, HandleType072));
        dic.Add(cps.Type152.get4Bin(), new RouteEntry(cps.Type152, HandleType152));
        dic.Add(cps.Type047.get4Bin(), new RouteEntry(cps.Type047, HandleType047));
        dic.Add(cps.Type213.get4Bin(), new RouteEntry(cps.Type213, HandleType213));
        dic.Add(cps.Type195.get4Bin(), new RouteEntry(cps.Type195, HandleType195));
        dic.Add(cps.Type086.get4Bin(), new RouteEntry(cps.Type086, HandleType086));
        dic.Add(cps.Type024.get4Bin(), new RouteEntry(cps.Type024, HandleType024));
        // This is the 200th entry; the five lines that follow bring the total to 205.
        dic.Add(cps.Type109.get4Bin(), new RouteEntry(cps.Type109, HandleType109));
        dic.Add(cps.Type099.get4Bin(), new RouteEntry(cps.Type099, HandleType099));
        dic.Add(cps.Type067.get4Bin(), new RouteEntry(cps.Type067, HandleType067));
        dic.Add(cps.Type025.get4Bin(), new RouteEntry(cps.Type025, HandleType025));
        dic.Add(cps.Type218.get4Bin(), new RouteEntry(cps.Type218, HandleType218));
        // This is the last and 205th registration. A new message type needs one more line in this
        // form, with a key that does not collide with any key above. The count then rises past 205
        // while staying under the capacity set at the top.
        dic.Add(cps.Type005.get4Bin(), new RouteEntry(cps.Type005, HandleType005));

        // The returned dictionary is a new instance built on this call, and it belongs to the
        // caller from here on. The "static" in the summary describes the method, not a cached
        // table: calling this again builds and returns a separate dictionary. Changes a caller
        // makes to one result do not show up in another.
        return dic;
    }
}
