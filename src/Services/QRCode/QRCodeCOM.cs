/*
 * Decodes Base64 into UTF-8 text, builds a QR code from it with QRCoder at error correction level
 * Q, and returns the PNG image Base64-encoded. Any failure, including bad Base64 input, returns
 * GetErrorXML's string instead.
 */
using BradaVex.Services;
using QRCoder;
using System.Runtime.InteropServices;
namespace BradaVex.Services.QRCode
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    [ProgId("BradaVex.QRCode")]
    [Guid("3D075513-F1A2-4F40-BD02-82E94DC92A39")]
    public class QRCodeCOM : Base
    {
        public string GenerateQRCode(string content)
        {
			try
			{
				// GetGraphic(20, true) draws 20 pixels per module and includes the quiet-zone
				// border.
				content = System.Convert.ToBase64String(
					new PngByteQRCode(
						GenerateQRCodeData(
							System.Text.Encoding.UTF8.GetString(
								System.Convert.FromBase64String(content)
							)
						)
					).GetGraphic(20, true)
				);
			}
			catch (System.Exception ex)
			{
				content = GetErrorXML(ex);
			}

			return content;
		}

		private QRCodeData GenerateQRCodeData(string content)
		{
			using (var qrGenerator = new QRCodeGenerator())
			{
				return qrGenerator.CreateQrCode(content, QRCodeGenerator.ECCLevel.Q);
			}
		}
	}
}
