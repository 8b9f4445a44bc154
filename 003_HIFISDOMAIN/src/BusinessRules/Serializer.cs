using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.HelperClasses;
using System.ComponentModel.DataAnnotations;

namespace HIFIS.DOMAIN.BusinessRules
{
    /// <summary>
    /// Serialize builds its serializer for the object's runtime type, but DeSerialize always builds
    /// one for Parameter[]. Only Parameter[] output therefore reads back. A null argument fails at
    /// GetType() before any stream is opened.
    /// </summary>
    public static class Serializer
    {
        /// <summary>
        /// Serialisiert ein Object.
        /// </summary>
        /// <param name="toSerialize">Das zu serialisierende Objekt.</param>
        /// <returns>Das serialisierte Objekt als String.</returns>
        public static string Serialize(object toSerialize)
        {
            // XmlDocument-Objekt zum Erzeugen des serialisierten Strings.
            XmlDocument xml = new XmlDocument();

            // bekannte Typen hinzufügen
            var serializer = XmlSerializerCache.GetSerializer(toSerialize.GetType(),
              new Type[] { typeof(Parameter[]), typeof(ParameterData), typeof(System.Object), typeof(string[]), typeof(object[]) });

            /*
             * MemoryStream anstatt StringReader benutzen, um genaue Positions-Steuerung
             * beim schließenden XML-Tag zu haben.
             */
            using (MemoryStream ms = new MemoryStream())
            {
                // The serializer output is parsed again by XmlDocument, so InnerXml is well-formed
                // XML text.
                try
                {
                    // Serialisierung: Object -> Stream
                    serializer.Serialize(ms, toSerialize);
                    // Positionszähler im Stream wieder auf Beginn setzen, damit alles im String landet.
                    ms.Position = 0;

                    // Stream in den XmlDocument-Inhalt überführen.
                    xml.Load(ms);

                    // Inhalt des XmlDocument als String zurückgeben
                    return xml.InnerXml;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Deserialisiert einen String.
        /// </summary>
        /// <param name="toDeSerialize">Der zu deserialisierende String.</param>
        /// <returns>Die Deserialisierung als Objekt übergeben.</returns>
        public static Object DeSerialize(string toDeSerialize)
        {
            // A null string makes StringReader throw. XML whose root is not a Parameter[] makes
            // Deserialize throw InvalidOperationException.
            try
            {
                // das übergebene Serialisat in einen StringReader überführen
                StringReader reader = new StringReader(toDeSerialize);

                // XML-Serialisator erzeugen
                var serializer = XmlSerializerCache.GetSerializer(typeof(Parameter[]),
                  new Type[] { typeof(Parameter[]), typeof(ParameterData), typeof(System.Object) , typeof(string[]), typeof(object[]) });

                // XML-String de-serialisieren und direkt zurückgeben
                object toRet = serializer.Deserialize(reader);

                // Callers receive a Parameter[] typed as object and must cast it.
                return toRet;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
