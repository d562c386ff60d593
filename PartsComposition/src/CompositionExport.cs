/*
 * Serializable copy of a Composition, stored with XmlSerializer through its public fields.
 * Constructors build it from a Composition, using either its tree data or a given root TreeNode,
 * or from loose parts. FromFile reads one from disk and GetPartsDictionary turns the part array
 * back into the keyed dictionary a Composition uses.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

namespace PartsComposition
{
    [Serializable]
    public class CompositionExport
    {
        public Parts[] PartsList;
        public Size Size;
        public TreeNodeData Tree;

        public string ExportFilename = "";
        public string BaseGraphicName = "";
        public string ExportGfxPath = "";

        /// <summary>
        /// Every constructor sets this to CurrentVersion, while a deserialized object keeps the
        /// version it was saved with.
        /// </summary>
        public int FileVersion;
        //Ver1002追加分
        public Guid FileGuid;

        /// <summary>
        /// Set by FromFile to the path read, after deserialization.
        /// </summary>
        [NonSerialized]
        public string FileName;

        /// <summary>
        /// Parameterless constructor used by XmlSerializer when deserializing.
        /// </summary>
        public CompositionExport()
        {
            this.ExportFilename = "";
            this.BaseGraphicName = "";
            this.ExportGfxPath = "";
        }

        public CompositionExport(Composition c)
        {
            ExportFilename = c.ExportFileName;
            Size = c.Size;
            BaseGraphicName = c.BaseGraphicName;
            ExportGfxPath = c.ExportGfxPath;
            FileVersion = Composition.CurrentVersion;
            FileGuid = c.FileGuid;

            PartsList = c.PartsList.Values.ToArray();

            Tree = c.Tree;
        }
        /// <summary>
        /// Converts the given root TreeNode into tree data instead of using the composition's own
        /// Tree.
        /// </summary>
        public CompositionExport(Composition c, TreeNode rootnode)
        {
            ExportFilename = c.ExportFileName;
            Size = c.Size;
            BaseGraphicName = c.BaseGraphicName;
            ExportGfxPath = c.ExportGfxPath;
            FileVersion = Composition.CurrentVersion;
            FileGuid = c.FileGuid;

            PartsList = c.PartsList.Values.ToArray();

            Tree = new TreeNodeData(rootnode);
        }
        /// <summary>
        /// A null parts array becomes an empty one, and every call generates a new GUID.
        /// </summary>
        public CompositionExport(Parts[] parts, string basegraphicname, string exportfilename, string exportgfxpath, Size size, TreeNode rootnode)
        {
            PartsList = parts;
            
            if (parts == null)
            {
                PartsList = new Parts[0];
            }

            ExportFilename = exportfilename;
            ExportGfxPath = exportgfxpath;
            BaseGraphicName = basegraphicname;
            FileGuid = Guid.NewGuid();
            Size = size;
            Tree = new TreeNodeData(rootnode);
            FileVersion = Composition.CurrentVersion;
        }

        /// <summary>
        /// A null PartsList gives an empty dictionary; two parts that already carry the same key
        /// make Add throw.
        /// </summary>
        public SortedDictionary<String, Parts> GetPartsDictionary()
        {
            SortedDictionary<String, Parts> ret = new SortedDictionary<string, Parts>();

            if (PartsList != null)
            {
                foreach (var p in PartsList)
                {
                    if (p.Key == null)
                    {
                        // Parts saved without a key get one from the hash of their file name; a
                        // second part with the same file name gets "_" appended until the key is free.
                        p.Key = p.FileName.GetHashCode().ToString(CultureInfo.InvariantCulture);
                        while (ret.ContainsKey(p.Key))
                        {
                            p.Key += "_";
                        }
                    }
                    ret.Add(p.Key, p);
                }

            }

            return ret;
        }

        public static CompositionExport FromFile(string filename)
        {
            XmlSerializer xs = new XmlSerializer(typeof(CompositionExport));

            // Changes the process's current directory to the file's folder before reading.
            Environment.CurrentDirectory = new FileInfo(filename).DirectoryName;

            using (FileStream fs = new FileStream(filename, FileMode.Open))
            {
                XmlReaderSettings settings = new XmlReaderSettings();

                settings.ValidationFlags = XmlSchemaValidationFlags.None;
                XmlReader xr = XmlReader.Create(fs, settings);

                CompositionExport c = (CompositionExport)xs.Deserialize(xr);
                c.FileName = filename;
                return c;
            }
        }

        public void Save(FileStream fs)
        {
            XmlSerializer xs = new XmlSerializer(typeof(CompositionExport));
            xs.Serialize(fs, this);
        }

        public void Save(String filename)
        {
            // FileMode.Create replaces any existing file.
            using (FileStream fs = new FileStream(filename, FileMode.Create))
            {
                this.Save(fs);
            }
        }
    }
}
