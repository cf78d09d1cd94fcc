/*
 * Drives the frmMain window end to end in xUnit. Each test gets a fresh temporary working
 * directory, starts the form, edits its rule and remarks boxes and clicks its buttons through
 * PerformClick. It then checks the text files under template and the documents under output. Start
 * and the clicks run inside AnsweringNo, where a timer sets No on any other open form. Generate
 * wraps one generation and returns the single output path. TextOf reads that .docx back as
 * paragraph text plus a flag for leftover content controls.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Ralnoza.ReplaceContract;
using Xunit;

// The form's paths follow the working directory, so each test starts it in a folder of its own.
public class FrmMainTests : IDisposable
{
    /// <summary>
    /// A new GUID folder per test instance, and xUnit builds one instance per test, so tests never
    /// see one another's template or output files.
    /// </summary>
    private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
    /// <summary>
    /// Kept so Dispose can step out of the folder before deleting it, because Windows will not
    /// delete a directory that is a process's current directory.
    /// </summary>
    private readonly string previousFolder = Directory.GetCurrentDirectory();

    public FrmMainTests()
    {
        Directory.CreateDirectory(folder);
        Directory.SetCurrentDirectory(folder);
    }

    public void Dispose()
    {
        Directory.SetCurrentDirectory(previousFolder);
        Directory.Delete(folder, true);
    }

    private static void CopyTemplate()
    {
        Directory.CreateDirectory("template");
        // Copied from the template folder beside the test assembly into template/template.docx
        // under the temporary working directory.
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "template", "template.docx"), "template/template.docx");
    }

    // Runs the action while every message box that it opens is answered No.
    private static void AnsweringNo(Action action)
    {
        // A WinForms timer ticks on the UI thread, and modal loops keep pumping messages, so Tick
        // can still run while action is blocked in a dialog.
        using (var timer = new Timer { Interval = 100 })
        {
            timer.Tick += (sender, e) =>
            {
                // Setting DialogResult closes a modal form as if No were chosen. ToList snapshots
                // the list first, because closing forms changes Application.OpenForms.
                foreach (var box in Application.OpenForms.Cast<Form>().Where(form => !(form is frmMain)).ToList())
                    box.DialogResult = DialogResult.No;
            };
            timer.Start();
            action();
        }
    }

    private static frmMain Start()
    {
        var form = new frmMain();
        // Show raises the form's Load, which in these tests creates folders and reads or writes
        // the template text files.
        AnsweringNo(form.Show);
        return form;
    }

    private static T Find<T>(Form form, string name) where T : System.Windows.Forms.Control
    {
        // Searches nested controls too; Single fails the test unless exactly one control has that
        // name.
        return (T)form.Controls.Find(name, true).Single();
    }

    [Fact]
    public void StartWithoutTemplateKeepsDefaults()
    {
        using (var form = Start())
        {
            // Even with no template folder, starting creates output and an empty template folder,
            // and the remarks box keeps its built-in default.
            Assert.True(Directory.Exists("output"));
            Assert.Equal("此处备注请自行修改", Find<TextBox>(form, "txtRemarks").Text);
            Assert.Empty(Directory.GetFiles("template"));
        }
    }

    [Fact]
    public void LoadSavesDefaultsOnFirstStartAndReadsThemBackLater()
    {
        CopyTemplate();
        using (Start()) { }
        Assert.Equal("此处备注请自行修改", File.ReadAllText("template/remarks.txt"));
        Assert.StartsWith("文档标题〓〓小文档", File.ReadAllText("template/fieldtext.txt"));

        // The edited files must show up in the text boxes on the next start, so they are read
        // rather than rewritten.
        File.WriteAllText("template/fieldtext.txt", "公司名称〓〓银河");
        File.WriteAllText("template/remarks.txt", "新备注");
        using (var form = Start())
        {
            Assert.Equal("公司名称〓〓银河", Find<TextBox>(form, "txtrule").Text);
            Assert.Equal("新备注", Find<TextBox>(form, "txtRemarks").Text);
        }
    }

    [Fact]
    public void LoadWritesRemarksWhenOnlyRemarksAreMissing()
    {
        CopyTemplate();
        // Rules present but remarks missing: only remarks.txt is written, with a different
        // default, and the existing rules are loaded unchanged.
        File.WriteAllText("template/fieldtext.txt", "公司名称〓〓银河");
        using (var form = Start())
        {
            Assert.Equal("请自行修改后保存！", File.ReadAllText("template/remarks.txt"));
            Assert.Equal("公司名称〓〓银河", Find<TextBox>(form, "txtrule").Text);
        }
    }

    [Fact]
    public void SaveReplacesBothFiles()
    {
        CopyTemplate();
        using (var form = Start())
        {
            Find<TextBox>(form, "txtrule").Text = "客户名称〓〓甲";
            Find<TextBox>(form, "txtRemarks").Text = "乙";
            // Clicked before the form is disposed; the files are read only after the using block
            // closes it.
            AnsweringNo(Find<Button>(form, "btnSaveRule").PerformClick);
        }
        Assert.Equal("客户名称〓〓甲", File.ReadAllText("template/fieldtext.txt"));
        Assert.Equal("乙", File.ReadAllText("template/remarks.txt"));
    }

    private static string Generate(string rules)
    {
        CopyTemplate();
        using (var form = Start())
        {
            // null keeps whatever rules the form loaded, which in a fresh folder are its defaults.
            if (rules != null)
                Find<TextBox>(form, "txtrule").Text = rules;
            AnsweringNo(Find<Button>(form, "btnGenerate").PerformClick);
        }
        return Directory.GetFiles("output").Single();
    }

    private static string TextOf(string path, out bool hasControls)
    {
        using (var document = WordprocessingDocument.Open(path, false))
        {
            var body = document.MainDocumentPart.Document.Body;
            // False means every content control was unwrapped into plain content after filling.
            hasControls = body.Descendants<SdtElement>().Any();
            // Top-level paragraph texts joined with \n, so one string comparison covers the whole
            // body.
            return string.Join("\n", body.Elements<Paragraph>().Select(p => p.InnerText));
        }
    }

    [Fact]
    public void GenerateFillsTheTemplateFromTheDefaultRules()
    {
        string path = Generate(null);

        // The 17 digits fit a yyyyMMddHHmmssfff stamp (4+2+2+2+2+2+3), and the captured number
        // must reappear as the 合同编号 line.
        var name = Regex.Match(Path.GetFileName(path), @"^(QC\d{17}\.C)_小文档_线下版本\.docx$");
        Assert.True(name.Success, path);
        Assert.Equal("公司名称：星河示例\n信用代码：6688856546465165\n客户名称：Norvane\n身份证号码：1234596789312654973\n"
            + "客户地址：四川省乐山市峨眉山市\n合同编号：" + name.Groups[1].Value, TextOf(path, out bool hasControls));
        Assert.False(hasControls);
    }

    [Fact]
    public void GenerateFillsBlankValuesWithASpaceAndSkipsOtherLines()
    {
        // In order: an empty value, a line without 〓〓, a key no control uses, and a title of a
        // single space.
        string path = Generate("客户名称〓〓\r\n备注一行\r\n未知字段〓〓x\r\n文档标题〓〓 ");

        // With no 合同编号 rule and a blank title, the name is only the 17-digit stamp, and the
        // unknown key still leaves one output file.
        Assert.Matches(new Regex(@"^\d{17}\.docx$"), Path.GetFileName(path));
        Assert.Contains("客户名称： \n", TextOf(path, out bool hasControls));
    }

    [Fact]
    public void GenerateReportsAnExistingFileOrAMissingTemplateInsteadOfThrowing()
    {
        string rules = "合同编号〓〓{{Datetime(yyyy)}}";
        string path = Generate(rules);
        using (var form = Start())
        {
            Find<TextBox>(form, "txtrule").Text = rules;
            // With only the year in 合同编号, this run wants the same file name as the first one, so
            // it meets the existing file.
            AnsweringNo(Find<Button>(form, "btnGenerate").PerformClick);
            // Without the template, the next click must take the missing-template path.
            File.Delete("template/template.docx");
            Find<TextBox>(form, "txtrule").Text = "合同编号〓〓x";
            AnsweringNo(Find<Button>(form, "btnGenerate").PerformClick);
        }
        // Neither failing click may throw or add a file: output still holds only the first
        // document.
        Assert.Equal(path, Directory.GetFiles("output").Single());
    }
}
