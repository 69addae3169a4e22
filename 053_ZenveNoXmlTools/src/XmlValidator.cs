/*
 * Checks XML against an XSD schema in two ways: an instance loads a file through a
 * schema-validating reader into an XmlDocument, while the static methods serialize an object with
 * XmlSerializer into memory and read it back through such a reader. Both report error messages
 * into one static list that every instance and static call shares, and GetErrors reads that list.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace ZenveNo.XmlTools
{
    public class XmlValidator
    {
        /// <summary>
        /// The schema path goes to Schemas.Add with a null namespace, so the target namespace is
        /// taken from the schema itself.
        /// </summary>
        private readonly string _fileName, _schemaFileName;
        /// <summary>
        /// Only ValidateFragment clears this list, so after instance Validate calls it can still
        /// hold messages from earlier calls.
        /// </summary>
        private static readonly ArrayList Errors;
        /// <summary>
        /// Only the constructor resets this to true, so once a Validate call fails, later calls
        /// also return false until another instance is built.
        /// </summary>
        private static bool _valid;

        static XmlValidator()
        {
            Errors = new ArrayList();
        }

        public XmlValidator(string fileName, string schemaFileName)
        {
            _fileName = fileName;
            _schemaFileName = schemaFileName;
            _valid = true;
        }


        private static void ValidationCallBack(object sender, ValidationEventArgs args)
        {
            _valid = false;
            Errors.Add(args.Message);
        }


        /// <summary>
        /// Returns the shared list itself, so a caller that changes it changes what later calls
        /// see.
        /// </summary>
        public ArrayList GetErrors()
        {
            return Errors;
        }


        public bool Validate()
        {
            try
            {
                var settings = new XmlReaderSettings { ValidationType = ValidationType.Schema };
                settings.Schemas.Add(null, _schemaFileName);
                using (var reader = XmlReader.Create(_fileName, settings))
                {
                    var document = new XmlDocument();
                    // The reader settings have no event handler, so a schema error during loading
                    // throws; the catch below records it as one message and validation stops
                    // there.
                    document.Load(reader);
                    ValidationEventHandler eventHandler = ValidationCallBack;
                    // Any further errors found here go through ValidationCallBack and do not stop
                    // validation.
                    document.Validate(eventHandler);
                }
            }
            catch (Exception ex)
            {
                _valid = false;
                Errors.Add(ex.Message);
            }
            return _valid;
        }


        /// <summary>
        /// Stops at nothing: each error only sets the flag, no message is stored, and serializer or
        /// schema exceptions reach the caller.
        /// </summary>
        [Obsolete("Use ValidateFragment")]
        public static bool Validate(object o, string schemapath)
        {
            var valid = true;
            if (o == null)
                return false;
            if (!File.Exists(schemapath))
                return false;
            var serializer = new XmlSerializer(o.GetType());
            using (var stream = new MemoryStream())
            {
                serializer.Serialize(stream, o);
                stream.Flush();
                stream.Position = 0;
                var settings = new XmlReaderSettings {ValidationType = ValidationType.Schema};
                settings.Schemas.Add(null, schemapath);
                settings.ValidationEventHandler += ((sender, args) => { valid = false; });
                using (var reader = XmlReader.Create(new XmlTextReader(stream), settings))
                {
                    // The empty loop reads every node, which is what drives the schema checks.
                    while (reader.Read())
                    {
                    }
                }
            }

            return valid;
        }

        public static bool ValidateFragment(object o, string schemapath)
        {
            var valid = true;
            if (o == null)
                return false;
            if (!File.Exists(schemapath))
                return false;
            // Clearing first leaves only this call's messages; for example, two schema violations
            // give two entries and a false result.
            Errors.Clear();
            try
            {
                var serializer = new XmlSerializer(o.GetType());
                using (var stream = new MemoryStream())
                {
                    serializer.Serialize(stream, o);
                    stream.Flush();
                    stream.Position = 0;
                    var settings = new XmlReaderSettings {ValidationType = ValidationType.Schema};
                    settings.Schemas.Add(null, schemapath);
                    // Because a handler is attached, violations are collected instead of thrown,
                    // so reading goes on past the first one.
                    settings.ValidationEventHandler += ((sender, args) =>
                        {
                            valid = false;
                            Errors.Add(args.Message);
                            Trace.WriteLine("Ошибка ValidateFragment XSD. " + args.Message);
                        });
                    // The context gives the reader no name table and no namespace manager, an
                    // empty xml:lang and XmlSpace.None.
                    var context = new XmlParserContext(null, null, "", XmlSpace.None);
                    var reader = XmlReader.Create(stream, settings, context);
                    while (reader.Read())
                    {
                    }
                }
                Trace.WriteLine(string.Concat(o.GetType(), " успешно проверен"));
            }
            catch (XmlException ex)
            {
                Trace.WriteLine("XML не корректен.XmlException ValidateFragment " + ex.Message);
                valid = false;
                Errors.Add(ex.Message);
            }
            catch (XmlSchemaException ex)
            {
                Trace.WriteLine("XML не корректен.XmlSchemaException ValidateFragment " + ex.Message);
                valid = false;
                Errors.Add(ex.Message);
            }
            catch (Exception ex)
            {
                Trace.WriteLine("XML не корректен. ValidateFragment " + ex.Message);
                valid = false;
                Errors.Add(ex.Message);
            }
            return valid;
        }
    }
}
