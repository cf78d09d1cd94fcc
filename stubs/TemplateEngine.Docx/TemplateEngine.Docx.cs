// Stand-in for the TemplateEngine.Docx package, which no registry here serves: only the members that
// ReplaceContract calls, filling a .docx's content controls through DocumentFormat.OpenXml.
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace TemplateEngine.Docx
{
    public class FieldContent
    {
        public FieldContent(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public string Value { get; }
    }

    public class Content
    {
        public Content(params FieldContent[] fields)
        {
            Fields = new List<FieldContent>(fields);
        }

        public List<FieldContent> Fields { get; }
    }

    public class TemplateProcessor : IDisposable
    {
        private readonly WordprocessingDocument document;
        private bool removeContentControls;
        private bool noticeAboutErrors = true;

        public TemplateProcessor(string path)
        {
            document = WordprocessingDocument.Open(path, true);
        }

        public TemplateProcessor SetRemoveContentControls(bool value)
        {
            removeContentControls = value;
            return this;
        }

        public TemplateProcessor SetNoticeAboutErrors(bool value)
        {
            noticeAboutErrors = value;
            return this;
        }

        public void FillContent(Content content)
        {
            foreach (var field in content.Fields)
            {
                var controls = document.MainDocumentPart.Document.Descendants<SdtElement>()
                    .Where(sdt => sdt.SdtProperties?.GetFirstChild<Tag>()?.Val == field.Name)
                    .ToList();
                if (controls.Count == 0 && noticeAboutErrors)
                {
                    // This stub throws when no control carries the field's tag while notices are
                    // on. TemplateEngine.Docx does not throw here: it records the error and writes
                    // a notice into the document.
                    throw new InvalidOperationException("No content control is tagged '" + field.Name + "'.");
                }

                foreach (var sdt in controls)
                {
                    Fill(sdt, field.Value);
                }
            }
        }

        private void Fill(SdtElement sdt, string value)
        {
            sdt.SdtProperties.RemoveAllChildren<ShowingPlaceholder>();
            var sdtContent = sdt.Elements().First(element => element.LocalName == "sdtContent");
            var texts = sdtContent.Descendants<Text>().ToList();
            texts[0].Text = value;
            texts[0].Space = SpaceProcessingModeValues.Preserve;
            foreach (var text in texts.Skip(1))
            {
                text.Remove();
            }

            if (removeContentControls)
            {
                foreach (var child in sdtContent.ChildElements.ToList())
                {
                    sdt.InsertBeforeSelf(child.CloneNode(true));
                }
                sdt.Remove();
            }
        }

        public void SaveChanges()
        {
            document.Save();
        }

        public void Dispose()
        {
            document.Dispose();
        }
    }
}
