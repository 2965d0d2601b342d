/*
 * BeatHttpMultipartParser splits a multipart/form-data body into text Parameters and Files and
 * keeps its boundary. Callers can then edit those lists, and GetMultipartFormData rebuilds a body
 * from them with the same boundary. Text values are decoded with the given encoding, while file
 * content stays as its original bytes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace CommonLib
{
    /// <summary>multipart/form-data 의 일반 값 하나</summary>
    public class ParameterPart
    {
        public string Name { get; set; }
        public string Data { get; set; }

        public ParameterPart(string name, string data)
        {
            Name = name;
            Data = data;
        }
    }

    /// <summary>multipart/form-data 의 파일 하나. 경로로 만들면 그 파일 내용을 보낸다.</summary>
    public class FilePart
    {
        public string Name { get; set; }
        public string FileName { get; set; }
        public string ContentType { get; set; }
        public byte[] Content { get; set; }

        public FilePart(string name, string filePath)
        {
            Name = name;
            FileName = Path.GetFileName(filePath);
            // The MIME type is guessed from the file extension.
            ContentType = System.Web.MimeMapping.GetMimeMapping(FileName);
            // The whole file is read when the part is constructed.
            Content = File.ReadAllBytes(filePath);
        }

        public FilePart(string name, string fileName, string contentType, byte[] content)
        {
            Name = name;
            FileName = fileName;
            ContentType = contentType;
            Content = content;
        }
    }

    /// <summary>
    /// 브라우저가 보낸 multipart 본문을 값/파일로 나누고, 고친 뒤 같은 boundary 로 다시 만든다.
    /// </summary>
    public class BeatHttpMultipartParser
    {
        public List<ParameterPart> Parameters = new List<ParameterPart>();
        public List<FilePart> Files = new List<FilePart>();

        /// <summary>
        /// Decodes parameter values, and encodes all text written back, headers included.
        /// </summary>
        private readonly Encoding encoding;
        private readonly string boundary;

        public BeatHttpMultipartParser(byte[] body, Encoding encoding)
        {
            this.encoding = encoding;
            // latin1 keeps every byte as one char, so file bytes survive the split.
            Encoding raw = Encoding.GetEncoding(28591);
            string text = raw.GetString(body);
            // The body must start with "--" + boundary + CRLF; "--abc\r\n..." gives "abc". Without
            // a CRLF, IndexOf returns -1 and Substring throws.
            boundary = text.Substring(2, text.IndexOf("\r\n") - 2);
            // Skip(1) drops whatever comes before the first delimiter.
            foreach (string part in text.Split(new[] { "--" + boundary }, StringSplitOptions.None).Skip(1))
            {
                // "--" right after a delimiter marks the closing one, so parsing stops there.
                if (part.StartsWith("--")) break;
                int headEnd = part.IndexOf("\r\n\r\n");
                if (headEnd < 0) continue;
                // Substring(2) skips the CRLF that follows the delimiter.
                string head = part.Substring(2, headEnd - 2);
                string data = part.Substring(headEnd + 4);
                // The CRLF before the next delimiter is not part of the value.
                if (data.EndsWith("\r\n")) data = data.Substring(0, data.Length - 2);
                string name = Regex.Match(head, "name=\"([^\"]*)\"").Groups[1].Value;
                Match file = Regex.Match(head, "filename=\"([^\"]*)\"");
                if (file.Success)
                {
                    string ctype = Regex.Match(head, "Content-Type:\\s*(.+)", RegexOptions.IgnoreCase).Groups[1].Value.Trim();
                    // Encoding back with latin1 recovers the original bytes exactly.
                    Files.Add(new FilePart(name, file.Groups[1].Value, ctype, raw.GetBytes(data)));
                }
                else
                {
                    // The raw bytes are decoded again with the real encoding, so multibyte text is
                    // read correctly.
                    Parameters.Add(new ParameterPart(name, encoding.GetString(raw.GetBytes(data))));
                }
            }
        }

        /// <summary>
        /// All parameters are written before all files, so the original order of parts is not kept.
        /// Part headers other than name, filename and Content-Type are dropped.
        /// </summary>
        public byte[] GetMultipartFormData()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                foreach (ParameterPart p in Parameters)
                    Write(ms, string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"\r\n\r\n{2}\r\n", boundary, p.Name, p.Data));
                foreach (FilePart f in Files)
                {
                    Write(ms, string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"; filename=\"{2}\"\r\nContent-Type: {3}\r\n\r\n", boundary, f.Name, f.FileName, f.ContentType));
                    // File bytes are written directly and do not pass through encoding.
                    ms.Write(f.Content, 0, f.Content.Length);
                    Write(ms, "\r\n");
                }
                // Closing delimiter.
                Write(ms, string.Format("--{0}--\r\n", boundary));
                return ms.ToArray();
            }
        }

        private void Write(Stream s, string text)
        {
            byte[] b = encoding.GetBytes(text);
            s.Write(b, 0, b.Length);
        }
    }
}
