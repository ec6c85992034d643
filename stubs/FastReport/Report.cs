// Stand-in for the FastReport report engine (a renderer, not rebuilt here): it loads a template
// file, keeps the data and parameters handed to it, and lets the program's print, preview and
// export calls run. Nothing is drawn or sent to a printer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using FastReport.Export.Image;
using FastReport.Preview;

namespace FastReport
{
    public class Report : IDisposable
    {
        public string FileName { get; private set; }
        public string ReportResourceString { get; private set; }
        public PreviewControl Preview { get; set; }
        public PrintSettings PrintSettings { get; } = new PrintSettings();
        public ParameterCollection Parameters { get; } = new ParameterCollection();
        public Data.Dictionary Dictionary { get; } = new Data.Dictionary();
        public Dictionary<string, object> DataSources { get; } = new Dictionary<string, object>();
        public bool Prepared { get; private set; }

        public void Load(string fileName)
        {
            ReportResourceString = File.ReadAllText(fileName);
            FileName = fileName;
        }

        public void RegisterData(DataSet data)
        {
            foreach (DataTable table in data.Tables)
                DataSources[table.TableName] = table;
        }

        public void RegisterData(DataSet data, string name) { DataSources[name] = data; }

        public void RegisterData(IEnumerable data, string name) { DataSources[name] = data; }

        public void SetParameterValue(string name, object value) { Parameters.Set(name, value); }

        public bool Prepare()
        {
            Prepared = FileName != null;
            return Prepared;
        }

        public void Show() { ShowPrepared(); }

        public void ShowPrepared()
        {
            if (!Prepared) Prepare();
            if (Preview != null) Preview.Report = this;
        }

        public void Print()
        {
            if (!Prepared) Prepare();
        }

        public void PrintPrepared(PrinterSettings settings) { Print(); }

        public bool ShowPrintDialog(out PrinterSettings settings)
        {
            settings = new PrinterSettings();
            return true;
        }

        public void Export(ImageExport export, string fileName)
        {
            if (!Prepared) Prepare();
            File.WriteAllBytes(fileName, new byte[0]);
        }

        public void Dispose() { }
    }

    public class PrintSettings
    {
        public bool ShowDialog { get; set; } = true;
        public int Copies { get; set; } = 1;
        public string Printer { get; set; } = "";
    }

    public class Parameter
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ParameterCollection : List<Parameter>
    {
        public Parameter FindByName(string name) { return Find(p => p.Name == name); }

        internal void Set(string name, object value)
        {
            Parameter parameter = FindByName(name);
            if (parameter == null) Add(parameter = new Parameter { Name = name });
            parameter.Value = value;
        }
    }

    public class EnvironmentSettings
    {
        public ReportSettings ReportSettings { get; } = new ReportSettings();
    }

    public class ReportSettings
    {
        public bool ShowProgress { get; set; } = true;
    }
}

namespace FastReport.Data
{
    public class Dictionary
    {
        public string FileName { get; private set; }
        public void Load(string fileName) { FileName = fileName; }
        public void Merge(Dictionary source) { }
    }
}

namespace FastReport.Utils
{
    public enum UIStyle { Office2007Blue, Office2007Silver, Office2013 }

    public static class Res
    {
        public static string Locale { get; private set; }
        public static void LoadLocale(string fileName) { Locale = fileName; }
    }
}

namespace FastReport.Export.Image
{
    public enum ImageExportFormat { Bmp, Png, Jpeg, Gif, Tiff, Metafile }

    public class ImageExport
    {
        public ImageExportFormat ImageFormat { get; set; } = ImageExportFormat.Jpeg;
        public int Resolution { get; set; } = 96;
    }
}
