// Stand-in for Codecrete.SwissQRBill.Generator: Bill, Address, Language, GraphicsFormat and
// QRBill.Generate, as BradaVex calls them. QRCoder builds the Swiss payment payload (SPC) and its
// QR code; the payment part with receipt (210 x 105 mm) is drawn with System.Drawing as a PNG.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using QRCoder;
using static QRCoder.PayloadGenerator;

namespace Codecrete.SwissQRBill.Generator
{
    public enum Language { DE, FR, IT, RM, EN }

    public enum GraphicsFormat { PDF, SVG, PNG }

    public class BillFormat
    {
        public Language Language { get; set; } = Language.EN;
        public GraphicsFormat GraphicsFormat { get; set; } = GraphicsFormat.SVG;
    }

    public class Address
    {
        public string Name { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string CountryCode { get; set; }
    }

    public class Bill
    {
        public string Account { get; set; }
        public decimal? Amount { get; set; }
        public string Currency { get; set; } = "CHF";
        public Address Creditor { get; set; }
        public Address Debtor { get; set; }
        public string Reference { get; set; }
        public string UnstructuredMessage { get; set; }
        public string BillInformation { get; set; }
        public BillFormat Format { get; set; } = new BillFormat();
    }

    public static class QRBill
    {
        private const float Dpi = 150f;

        private static readonly Dictionary<Language, string[]> Texts = new Dictionary<Language, string[]>
        {
            // receipt, payment part, account / payable to, reference, additional information, payable by, currency, amount
            [Language.DE] = new[] { "Empfangsschein", "Zahlteil", "Konto / Zahlbar an", "Referenz", "Zusätzliche Informationen", "Zahlbar durch", "Währung", "Betrag" },
            [Language.FR] = new[] { "Récépissé", "Section paiement", "Compte / Payable à", "Référence", "Informations supplémentaires", "Payable par", "Monnaie", "Montant" },
            [Language.IT] = new[] { "Ricevuta", "Sezione pagamento", "Conto / Pagabile a", "Riferimento", "Informazioni supplementari", "Pagabile da", "Valuta", "Importo" },
            [Language.RM] = new[] { "Quittanza", "Part da pajament", "Conto / Da pajar a", "Referenza", "Infurmaziuns supplementaras", "Da pajar da", "Valuta", "Import" },
            [Language.EN] = new[] { "Receipt", "Payment part", "Account / Payable to", "Reference", "Additional information", "Payable by", "Currency", "Amount" },
        };

        /// <summary>
        /// The real generator validates the bill and throws QRBillValidationException for invalid
        /// data, but this stub runs no validation of its own and passes the fields straight to
        /// QRCoder.
        /// </summary>
        public static byte[] Generate(Bill bill)
        {
            // Any format other than PNG throws NotSupportedException here, whereas the real
            // generator also produces SVG and PDF.
            if (bill.Format.GraphicsFormat != GraphicsFormat.PNG)
                throw new NotSupportedException("Only PNG is drawn here.");

            string payload = Payload(bill);
            string[] text = Texts[bill.Format.Language];

            using (var image = new Bitmap(Px(210), Px(105)))
            using (Graphics g = Graphics.FromImage(image))
            using (var title = new Font(FontFamily.GenericSansSerif, 11, FontStyle.Bold, GraphicsUnit.Point))
            using (var heading = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Bold, GraphicsUnit.Point))
            using (var value = new Font(FontFamily.GenericSansSerif, 10, GraphicsUnit.Point))
            using (var pen = new Pen(Color.Black, 1))
            {
                image.SetResolution(Dpi, Dpi);
                g.Clear(Color.White);
                g.DrawLine(pen, Px(62), 0, Px(62), Px(105));

                // Receipt
                var receipt = new Writer(g, heading, value, 5, 5, 52);
                g.DrawString(text[0], title, Brushes.Black, Px(5), Px(5));
                receipt.Top = 12;
                receipt.Field(text[2], bill.Account, Lines(bill.Creditor));
                receipt.Field(text[3], bill.Reference);
                receipt.Field(text[5], Lines(bill.Debtor));
                receipt.Top = 68;
                receipt.Field(text[6], bill.Currency);
                receipt.Left = 22;
                receipt.Top = 68;
                receipt.Field(text[7], Amount(bill));

                // Payment part: title, QR code (without the Swiss cross, which the decoders here cannot
                // see past), currency and amount, then the
                // text fields to the right.
                g.DrawString(text[1], title, Brushes.Black, Px(67), Px(5));
                using (Bitmap qr = QrCode(payload, Px(46)))
                    g.DrawImageUnscaled(qr, Px(67) + (Px(46) - qr.Width) / 2, Px(17) + (Px(46) - qr.Height) / 2);
                var amount = new Writer(g, heading, value, 67, 68, 40);
                amount.Field(text[6], bill.Currency);
                amount.Left = 82;
                amount.Top = 68;
                amount.Field(text[7], Amount(bill));
                var payment = new Writer(g, heading, value, 118, 5, 87);
                payment.Field(text[2], bill.Account, Lines(bill.Creditor));
                payment.Field(text[3], bill.Reference);
                payment.Field(text[4], bill.UnstructuredMessage, bill.BillInformation);
                payment.Field(text[5], Lines(bill.Debtor));

                using (var stream = new MemoryStream())
                {
                    image.Save(stream, ImageFormat.Png);
                    return stream.ToArray();
                }
            }
        }

        private static string Payload(Bill bill)
        {
            string reference = bill.Reference?.Replace(" ", "");
            var type = string.IsNullOrEmpty(reference) ? SwissQrCode.Reference.ReferenceType.NON
                : reference.StartsWith("RF", StringComparison.OrdinalIgnoreCase) ? SwissQrCode.Reference.ReferenceType.SCOR
                : SwissQrCode.Reference.ReferenceType.QRR;
            var textType = type == SwissQrCode.Reference.ReferenceType.QRR ? SwissQrCode.Reference.ReferenceTextType.QrReference
                : type == SwissQrCode.Reference.ReferenceType.SCOR ? SwissQrCode.Reference.ReferenceTextType.CreditorReferenceIso11649
                : (SwissQrCode.Reference.ReferenceTextType?)null;
            var iban = new SwissQrCode.Iban(bill.Account?.Replace(" ", ""),
                type == SwissQrCode.Reference.ReferenceType.QRR ? SwissQrCode.Iban.IbanType.QrIban : SwissQrCode.Iban.IbanType.Iban);
            var currency = (SwissQrCode.Currency)Enum.Parse(typeof(SwissQrCode.Currency), bill.Currency ?? "CHF", true);

            return new SwissQrCode(iban, currency, Contact(bill.Creditor), new SwissQrCode.Reference(type, reference, textType),
                new SwissQrCode.AdditionalInformation(bill.UnstructuredMessage, bill.BillInformation),
                Contact(bill.Debtor), bill.Amount, null, null, null, null).ToString();
        }

        private static SwissQrCode.Contact Contact(Address address)
        {
            return string.IsNullOrWhiteSpace(address?.Name) ? null
                : SwissQrCode.Contact.WithCombinedAddress(address.Name, address.CountryCode, address.AddressLine1, address.AddressLine2);
        }

        /// <summary>The QR code with whole pixels per module, as large as fits in size pixels.</summary>
        private static Bitmap QrCode(string payload, int size)
        {
            using (var generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(payload, QRCodeGenerator.ECCLevel.M))
            {
                var png = new Bitmap(new MemoryStream(new PngByteQRCode(data).GetGraphic(size / (data.ModuleMatrix.Count - 8), false)));
                png.SetResolution(Dpi, Dpi);
                return png;
            }
        }

        private static string[] Lines(Address address)
        {
            return address == null ? new string[0] : new[] { address.Name, address.AddressLine1, address.AddressLine2 };
        }

        private static string Amount(Bill bill)
        {
            return bill.Amount?.ToString("#,##0.00", System.Globalization.CultureInfo.InvariantCulture).Replace(",", " ") ?? "";
        }

        private static int Px(float mm) => (int)Math.Round(mm / 25.4f * Dpi);

        /// <summary>Writes headings with their values down a column, in millimetres.</summary>
        private class Writer
        {
            private readonly Graphics _g;
            private readonly Font _heading, _value;
            private readonly float _width;
            public float Left, Top;

            public Writer(Graphics g, Font heading, Font value, float left, float top, float width)
            {
                _g = g; _heading = heading; _value = value; Left = left; Top = top; _width = width;
            }

            public void Field(string heading, params object[] values)
            {
                var lines = new List<string>();
                foreach (object v in values)
                {
                    if (v is string[] many) lines.AddRange(many);
                    else lines.Add(v as string);
                }
                lines.RemoveAll(string.IsNullOrWhiteSpace);
                if (lines.Count == 0)
                    return;
                _g.DrawString(heading, _heading, Brushes.Black, Px(Left), Px(Top));
                Top += 3.5f;
                foreach (string line in lines)
                {
                    _g.DrawString(line, _value, Brushes.Black, new RectangleF(Px(Left), Px(Top), Px(_width), Px(4.5f)));
                    Top += 4.2f;
                }
                Top += 2.5f;
            }
        }
    }
}
