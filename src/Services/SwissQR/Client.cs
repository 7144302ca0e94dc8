/*
 * Turns a base64-encoded XML bill description into a base64 BMP image of a Swiss QR bill, for
 * callers that reach it through COM. Generate decodes the text, deserializes it into the SwissQR
 * model, maps its fields onto a Codecrete Bill, renders that as PNG and re-encodes the picture as
 * BMP before returning it as base64. When deserialization yields no model, the result is an empty
 * string.
 */
using Codecrete.SwissQRBill.Generator;
using BradaVex.Models;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Serialization;

namespace BradaVex.Services.SwissQR
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ProgId("BradaVex.Services.SwissQR.Client")]
    public class Client : Base
    {
        public string Generate(string base64Xml)
        {
            string returnValue = "";

            // The bytes are turned into text with the system's default code page, so the decoded
            // XML depends on that encoding.
            string xmlData = Encoding.Default.GetString(Convert.FromBase64String(base64Xml));

            if (xmlData != null)
            {
                Models.SwissQR swqModel = null;

                XmlSerializer serializer = new XmlSerializer(typeof(Models.SwissQR));

                using (TextReader reader = new StringReader(xmlData))
                {
                    swqModel = serializer.Deserialize(reader) as Models.SwissQR;
                }

                if (swqModel != null)
                {
                    // Each address gets two lines: the street, then postcode and city joined by a
                    // space, e.g. "8000" and "Bern" give "8000 Bern".
                    Bill bill = new Bill()
                    {
                        Account = swqModel.Account,
                        Reference = swqModel.Reference,
                        UnstructuredMessage = swqModel.Message,
                        BillInformation = swqModel.Information,
                        Creditor = new Address()
                        {
                            Name = swqModel.CreditorName,
                            AddressLine1 = swqModel.CreditorStreet,
                            AddressLine2 = swqModel.CreditorPostCode + " " + swqModel.CreditorCity,
                            CountryCode = swqModel.CreditorCountryCode
                        },
                        Debtor = new Address()
                        {
                            Name = swqModel.DebitorName,
                            AddressLine1 = swqModel.DebitorStreet,
                            AddressLine2 = swqModel.DebitorPostCode + " " + swqModel.DebitorCity,
                            CountryCode = swqModel.DebitorCountryCode
                        }
                    };

                    // With no amount, neither amount nor currency is set on the bill, and both
                    // keep the library's defaults.
                    if (swqModel.Amount != null)
                    {
                        bill.Amount = (decimal)swqModel.Amount;
                        bill.Currency = swqModel.CurrencyCode;
                    }

                    // Language codes match enum names ignoring case; an unknown code keeps the
                    // bill's default language.
                    if (Enum.TryParse(swqModel.LanguageCode, true, out Language languageEnum))
                    {
                        bill.Format.Language = languageEnum;
                    }

                    bill.Format.GraphicsFormat = GraphicsFormat.PNG;

                    byte[] billData = Codecrete.SwissQRBill.Generator.QRBill.Generate(bill);

                    // The PNG from the generator is loaded into a Bitmap and saved again as BMP,
                    // so callers receive BMP bytes.
                    using (var qrStream = new MemoryStream(billData))
                    {
                        using (Bitmap qrBitmap = new Bitmap(qrStream))
                        {


                            using (MemoryStream ms = new MemoryStream())
                            {
                                qrBitmap.Save(ms, ImageFormat.Bmp);
                                returnValue = Convert.ToBase64String(ms.ToArray());
                            }
                        }
                    }
                }
            }

            return returnValue;
        }
    }
}
