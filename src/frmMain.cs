/*
 * Fills a Word template from key-value rules typed into the form. Folder and file paths are built
 * from the process's current working directory, so the output and template folders follow it.
 * Loading the form creates the folders, then loads or seeds the rule and remarks files, and the
 * save button writes both text boxes back. Generation parses each rule line with RegularHelper,
 * copies template.docx into the output folder under a name built from a timestamp or date rule, a
 * title and a suffix, then fills its fields.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using TemplateEngine.Docx;


namespace Ralnoza.ReplaceContract
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Appends a forward slash to the working directory; callers concatenate file names
        /// directly onto this path.
        /// </summary>
        public string TargetPath
        {
            get
            {
                return Directory.GetCurrentDirectory() + "/output/";
            }
        }
        public string TemplatePath
        {
            get
            {
                return Directory.GetCurrentDirectory() + "/template/";
            }
        }

        /// <summary>
        /// Rules file, read into the rules text box at load and overwritten from it on save.
        /// </summary>
        public string FiledTextPath
        {
            get
            {
                return this.TemplatePath + "fieldtext.txt";
            }
        }

        public string RemarksTextPath
        {
            get
            {
                return this.TemplatePath + "remarks.txt";
            }
        }

        public frmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 点击生成后生成合同
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            string filename = string.Format("{0:yyyyMMddHHmmssfff}.docx", DateTime.Now);

            var TempPath = TemplatePath + "template.docx";

            File.Copy(TempPath, TargetPath + filename);

            var fieldContent = new Content(
                new FieldContent("companyname", this.txtrule.Text));

            using (var outputDocument = new TemplateProcessor(TargetPath + filename).SetRemoveContentControls(true))
            {
                outputDocument.FillContent(fieldContent);
                outputDocument.SaveChanges();
            }

        }

        /// <summary>
        /// The folders are created before any file check. When template.docx is missing the method
        /// returns before the rule and remarks files are read, so both boxes keep their designer
        /// text.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            if (!Directory.Exists(this.TargetPath))
                Directory.CreateDirectory(TargetPath);
            if (!Directory.Exists(this.TemplatePath))
                Directory.CreateDirectory(TemplatePath);
            if (!File.Exists(TemplatePath + "template.docx"))
            {
                MessageBox.Show("模板文件不存在", "提示",MessageBoxButtons.OK,MessageBoxIcon.Hand);
                return;
            }
            if (!File.Exists(FiledTextPath))
            {
                // With no rules file, both boxes' current designer text is written out. This shows
                // the save message box at startup and creates the remarks file that is read back
                // just below.
                this.WriteFiledAndRemarksText();
            }
            else
            {
                ReadTextFile(FiledTextPath, this.txtrule);
            }
            if (!File.Exists(RemarksTextPath))
            {
                // Only the file receives this placeholder; the remarks box keeps its designer text
                // until the user saves.
                SaveTextFile(this.RemarksTextPath, "请自行修改后保存！");
            }
            else
            {
                ReadTextFile(RemarksTextPath, this.txtRemarks);
            }
        }

        /// <summary>
        /// Replaces the whole box text with the file contents; StreamReader decodes as UTF-8 unless
        /// a byte-order mark names another encoding.
        /// </summary>
        public void ReadTextFile(string path, TextBox textBox)
        {
            using(StreamReader sr = new StreamReader(path))
            {
                //读取数据到结束
                textBox.Text = sr.ReadToEnd();
            }                     
        }

        /// <summary>
        /// FileMode.Create truncates any existing file, so each save replaces the whole content
        /// rather than appending.
        /// </summary>
        public void SaveTextFile(string path, string content)
        {
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                using (StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("utf-8")))
                {
                    sw.Write(content);
                }
            }
        }

        public void WriteFiledAndRemarksText()
        {
            // Remarks are written first, so if the rules write fails the remarks file is already
            // updated; any exception from either write is caught and only reported.
            try
            {
                SaveTextFile(this.RemarksTextPath, txtRemarks.Text);
                SaveTextFile(this.FiledTextPath, txtrule.Text);
                MessageBox.Show("保存替换规则&备注成功！", "提示",MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch
            {
                MessageBox.Show("保存替换规则&备注失败，请重试！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            // Default file name prefix, replaced only when a rule supplies a date value.
            string datePart = string.Format("{0:yyyyMMddHHmmssfff}", DateTime.Now);
            string docTitle = "";
            string docSuffix = "";
            // Ensures that only the first line with a date value sets the prefix.
            bool dateflag = false;

            var fieldContent = new Content();

            foreach (var txt in this.txtrule.Lines)
            {
                // A null result means the line is not taken as a rule, and it is skipped.
                var item = RegularHelper.GetContentItem(txt);
                if (item == null)
                {
                    continue;
                }

                //如果是文档标题或文档后缀
                if (item.Key == "文档标题")
                {
                    // A blank value keeps the earlier title; a later non-blank title line
                    // overrides an earlier one.
                    if(!string.IsNullOrWhiteSpace(item.Value))
                        docTitle = item.Value;
                }
                else if (item.Key == "文档后缀")
                {
                    if (!string.IsNullOrWhiteSpace(item.Value))
                        docSuffix = item.Value;
                }
                else
                {
                    // A later line with a date value falls through to the plain branch below and
                    // is filled with its Value instead.
                    if (!dateflag && item.DateValue != null)
                    {
                        datePart = item.DateValue;
                        fieldContent.Fields.Add(new FieldContent(item.Key, item.DateValue));
                        dateflag = true;
                    }
                    else
                    { 
                        //如果内容为空，填参一个空格。
                        if (!string.IsNullOrWhiteSpace(item.Value))
                        {
                            fieldContent.Fields.Add(new FieldContent(item.Key, item.Value));
                        }
                        else
                        {
                            // A blank value still adds the field, filled with a single space, so
                            // the key is always sent to the template.
                            fieldContent.Fields.Add(new FieldContent(item.Key, " "));
                        }
                    }
                }
            }

            // For example, prefix P, title 小文档 and a blank suffix give P_小文档.docx; with both blank
            // the name is just P.docx.
            string fileName = datePart;
            fileName += string.IsNullOrWhiteSpace(docTitle) ? "" : "_" + docTitle;
            fileName += string.IsNullOrWhiteSpace(docSuffix) ? "" : "_" + docSuffix;
            fileName += ".docx";

            var TempPath = TemplatePath + "template.docx";
            var TargetFileName = TargetPath + fileName;
            // File.Copy does not overwrite: a missing template or a file with this name already
            // there is reported and nothing is generated.
            try
            {
                File.Copy(TempPath, TargetFileName);
            }
            catch (IOException ex)
            {
                MessageBox.Show("生成文档失败：" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Content controls are removed after filling, and the processor's error notices are
            // turned off.
            using (var outputDocument = new TemplateProcessor(TargetFileName)
                .SetRemoveContentControls(true)
                .SetNoticeAboutErrors(false))
            {
                outputDocument.FillContent(fieldContent);
                outputDocument.SaveChanges();
            }

            DialogResult dr = MessageBox.Show("生成文档成功，是否需要打开文件？", "提示" , MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Passes the saved path to Process.Start, which opens it with the program associated
            // with .docx files.
            if (dr == DialogResult.Yes)
            {
                //打开文件
                Process.Start(TargetFileName);
            }
        }

        private void btnSaveRule_Click_1(object sender, EventArgs e)
        {
            this.WriteFiledAndRemarksText();
        }
    }
}
