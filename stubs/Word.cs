// Stand-in for Microsoft.Office.Interop.Word: Word is a host program that is not on this machine.
// It keeps the document's paragraphs in memory, and making the application visible writes each
// document to Document1.txt, Document2.txt and so on in the working folder, which stands for
// Word showing it. It holds only the members that RadioChem calls.
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// The members of Application; C# forbids a member named as its own class.
    /// </summary>
    public class _Application
    {
        private bool visible;

        public Application Application => (Application)this;

        public Documents Documents { get; } = new Documents();

        public bool Visible
        {
            get => visible;
            set
            {
                visible = value;
                if (visible)
                {
                    for (int i = 0; i < Documents.Items.Count; i++)
                    {
                        List<string> lines = new List<string>();
                        foreach (Paragraph p in Documents.Items[i].Paragraphs)
                        {
                            lines.Add(p.Range.Text);
                        }
                        File.WriteAllLines("Document" + (i + 1) + ".txt", lines);
                    }
                }
            }
        }
    }

    public class Application : _Application
    {
    }

    public class Documents
    {
        internal readonly List<Document> Items = new List<Document>();

        /// <summary>
        /// A new document holds one empty paragraph, as in Word.
        /// </summary>
        public Document Add()
        {
            Document document = new Document();
            Items.Add(document);
            return document;
        }
    }

    public class Document
    {
        public Document()
        {
            Paragraphs.Items.Add(new Paragraph(Paragraphs, ""));
        }

        public Paragraphs Paragraphs { get; } = new Paragraphs();
    }

    /// <summary>
    /// Indexed from 1, as in Word.
    /// </summary>
    public class Paragraphs : IEnumerable
    {
        internal readonly List<Paragraph> Items = new List<Paragraph>();

        public Paragraph this[int index] => Items[index - 1];

        public IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }

    public class Paragraph
    {
        internal Paragraph(Paragraphs owner, string text)
        {
            Range = new Range(owner, this, text);
        }

        public Range Range { get; }
    }

    /// <summary>
    /// The text of one paragraph.
    /// </summary>
    public class Range
    {
        private readonly Paragraphs owner;
        private readonly Paragraph paragraph;
        private string text;

        internal Range(Paragraphs owner, Paragraph paragraph, string text)
        {
            this.owner = owner;
            this.paragraph = paragraph;
            this.text = text;
        }

        public Font Font { get; } = new Font();

        /// <summary>
        /// Each "\n" in the new text starts a new paragraph after this one.
        /// </summary>
        public string Text
        {
            get => text;
            set
            {
                string[] lines = value.Split('\n');
                text = lines[0];
                int index = owner.Items.IndexOf(paragraph);
                for (int i = 1; i < lines.Length; i++)
                {
                    owner.Items.Insert(index + i, new Paragraph(owner, lines[i]));
                }
            }
        }
    }

    public class Font
    {
        public string Name { get; set; }
    }
}
