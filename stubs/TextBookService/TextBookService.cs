// Stand-in for the maker's TextBookService: the SOAP 1.1 operations the viewer and the updater call
// (the TextBookServiceSoap contract, namespace http://tempuri.org/), done over a data folder:
//   setupversion.txt   the setup version (GetServiceSetupVersion)
//   companies.txt      one "<userId> <company>" a line (GetJoinCompany)
//   students.txt       one "<userId> <class> <student>" a line: a teacher's classes and their students
//                      (GetClass, GetStudent)
//   weblinks\<userId>.xml  each user's web links (GetWebLink, SetWebLink, DelWebLink), written here
//   updatefiles\       the update files; a file in a subfolder is listed with that subfolder (GetServiceUpdateFiles)
// Any other operation answers a SOAP fault.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Xml;

namespace TextBookService
{
    public class TextBookService
    {
        const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        const string Tempuri = "http://tempuri.org/";

        readonly string dataFolder;

        public TextBookService(string dataFolder)
        {
            this.dataFolder = Path.GetFullPath(dataFolder);
        }

        string UpdateFolder
        {
            get { return Path.Combine(dataFolder, "updatefiles"); }
        }

        // Answers one SOAP request: the response envelope, or a fault with status 500.
        public byte[] Call(byte[] request, out int status)
        {
            string op = "?";
            var output = new MemoryStream();
            using (XmlWriter writer = XmlWriter.Create(output, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                writer.WriteStartElement("soap", "Envelope", Soap);
                writer.WriteStartElement("soap", "Body", Soap);
                try
                {
                    var doc = new XmlDocument();
                    doc.Load(new MemoryStream(request));
                    var ns = new XmlNamespaceManager(doc.NameTable);
                    ns.AddNamespace("soap", Soap);
                    XmlElement call = (XmlElement)doc.SelectSingleNode("/soap:Envelope/soap:Body/*", ns);
                    op = call.LocalName;
                    object result = Invoke(op, call);

                    var answer = new StringWriter();
                    using (XmlWriter part = XmlWriter.Create(answer, new XmlWriterSettings { OmitXmlDeclaration = true }))
                    {
                        part.WriteStartElement(op + "Response", Tempuri);
                        part.WriteStartElement(op + "Result");
                        if (result is DataSet)
                        {
                            ((DataSet)result).WriteXmlSchema(part);
                            ((DataSet)result).WriteXml(part, XmlWriteMode.DiffGram);
                        }
                        else
                            part.WriteString(result is bool ? ((bool)result ? "true" : "false") : (string)result);
                        part.WriteEndElement();
                        part.WriteEndElement();
                    }
                    writer.WriteRaw(answer.ToString());
                    status = 200;
                }
                catch (Exception ex)
                {
                    writer.WriteStartElement("soap", "Fault", Soap);
                    writer.WriteElementString("faultcode", ex is NotSupportedException ? "soap:Client" : "soap:Server");
                    writer.WriteElementString("faultstring", op + ": " + ex.Message);
                    writer.WriteEndElement();
                    status = 500;
                }
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            return output.ToArray();
        }

        object Invoke(string op, XmlElement call)
        {
            Func<string, string> arg = name =>
            {
                foreach (XmlNode node in call.ChildNodes)
                    if (node.LocalName == name)
                        return node.InnerText;
                throw new ArgumentException("missing " + name);
            };
            lock (this)
            {
                switch (op)
                {
                    case "GetServiceSetupVersion":
                        return File.ReadAllText(Path.Combine(dataFolder, "setupversion.txt")).Trim();
                    case "GetServiceUpdateFiles":
                        return GetServiceUpdateFiles();
                    case "GetJoinCompany":
                        return GetJoinCompany(arg("userId"));
                    case "GetClass":
                        return ReadStudents(arg("userId"), null);
                    case "GetStudent":
                        return ReadStudents(arg("userId"), arg("sel_class"));
                    case "GetWebLink":
                        return ReadLinks(arg("userId"));
                    case "SetWebLink":
                        DataSet links = ReadLinks(arg("userId"));
                        links.Tables[0].Rows.Add(arg("name"), arg("url"), arg("desc"));
                        Directory.CreateDirectory(Path.GetDirectoryName(LinksFile(arg("userId"))));
                        links.WriteXml(LinksFile(arg("userId")), XmlWriteMode.WriteSchema);
                        return true;
                    case "DelWebLink":
                        File.Delete(LinksFile(arg("userId")));
                        return true;
                    default:
                        throw new NotSupportedException("the stand-in does not serve this operation");
                }
            }
        }

        string GetJoinCompany(string userId)
        {
            string file = Path.Combine(dataFolder, "companies.txt");
            if (File.Exists(file))
            {
                foreach (string line in File.ReadAllLines(file))
                {
                    string[] parts = line.Split(new[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Length == 2 && parts[0] == userId)
                        return parts[1].Trim();
                }
            }
            return string.Empty;
        }

        // The classes of the user (sel_class null), or the students of that class: table 0, one
        // value a row, in the order of students.txt.
        DataSet ReadStudents(string userId, string sel_class)
        {
            var answer = new DataSet();
            DataTable table = answer.Tables.Add(sel_class == null ? "Class" : "Student");
            table.Columns.Add(sel_class == null ? "class_name" : "student_id");
            var listed = new HashSet<string>();
            string file = Path.Combine(dataFolder, "students.txt");
            if (File.Exists(file))
            {
                foreach (string line in File.ReadAllLines(file))
                {
                    string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Length != 3 || parts[0] != userId)
                        continue;
                    string value = sel_class == null ? parts[1] : parts[1] == sel_class ? parts[2] : null;
                    if (value != null && listed.Add(value))
                        table.Rows.Add(value);
                }
            }
            answer.AcceptChanges();
            return answer;
        }

        string LinksFile(string userId)
        {
            return Path.Combine(dataFolder, "weblinks", Uri.EscapeDataString(userId) + ".xml");
        }

        DataSet ReadLinks(string userId)
        {
            var links = new DataSet();
            if (File.Exists(LinksFile(userId)))
                links.ReadXml(LinksFile(userId), XmlReadMode.ReadSchema);
            else
            {
                DataTable table = links.Tables.Add("WebLink");
                table.Columns.Add("link_name");
                table.Columns.Add("url");
                table.Columns.Add("link_desc");
            }
            links.AcceptChanges();
            return links;
        }

        // One row a file: its name, its last write time and its subfolder ("" or ending in "\").
        DataSet GetServiceUpdateFiles()
        {
            var files = new DataSet();
            DataTable table = files.Tables.Add("UpdateFile");
            table.Columns.Add("file_name");
            table.Columns.Add("file_date", typeof(DateTime));
            table.Columns.Add("file_path");
            foreach (string file in Directory.GetFiles(UpdateFolder, "*", SearchOption.AllDirectories))
            {
                string sub = Path.GetDirectoryName(file).Substring(UpdateFolder.Length).Trim(Path.DirectorySeparatorChar);
                table.Rows.Add(Path.GetFileName(file), File.GetLastWriteTime(file),
                    sub == "" ? "" : sub.Replace(Path.DirectorySeparatorChar, '\\') + "\\");
            }
            files.AcceptChanges();
            return files;
        }

        // The file of that name in the update folder (the download names no subfolder), or null.
        public string FindUpdateFile(string name)
        {
            foreach (string file in Directory.GetFiles(UpdateFolder, "*", SearchOption.AllDirectories))
                if (Path.GetFileName(file) == name)
                    return file;
            return null;
        }
    }
}
