/*
 * Wraps one FluentFTP connection for callers that check a bool or string result and then read
 * cErrMessage. OpenInternet creates and connects the client that all other methods share. Until it
 * has run, those methods skip the server and return false or the name they were given, with an
 * empty message. Every method first clears cErrMessage, so the message only describes the most
 * recent call.
 */
using FluentFTP;
using FluentFTP.Helpers;
using System;
using System.Runtime.InteropServices;

namespace BradaVex.Services.FTP;

[ProgId("BradaVex.Services.FTP.Client")]
public class Client : Base
{
	private FtpClient _ftpClient;

	public string cErrMessage { get; private set; }

	public bool OpenInternet(string user, string password, string server, int port)
	{
		cErrMessage = string.Empty;

		try
		{
			_ftpClient = new FtpClient(server, user, password, port);

			_ftpClient.Connect();

			// A connection that opens without throwing still yields false here if the server did
			// not accept the login.
			return _ftpClient.IsAuthenticated;
		}
		catch (Exception ex)
		{
			cErrMessage = ex.Message;

			return false;
		}
	}

	public bool ChangeFtpDirectory(string directory)
	{
		cErrMessage = string.Empty;

		bool success = false;

		if (_ftpClient != null)
		{
			try
			{
				_ftpClient.SetWorkingDirectory(directory);

				success = true;
			}
			catch (Exception ex)
			{
				cErrMessage = ex.Message;
			}
		}

		return success;
	}

	public bool PutFtpFile(string ftpFileName, string localFile)
	{
		cErrMessage = string.Empty;

		bool success = false;

		if (_ftpClient != null)
		{
			try
			{
				// An existing remote file with the same name is replaced, and IsSuccess from
				// FluentFTP.Helpers turns the returned status into the bool.
				var status = _ftpClient.UploadFile(localFile, ftpFileName, FtpRemoteExists.Overwrite);

				success = status.IsSuccess();
			}
			catch (Exception ex)
			{
				cErrMessage = ex.Message;
			}
		}

		return success;
	}

	public string GetEchteName(string ftpFileName)
	{
		cErrMessage = string.Empty;

		if (_ftpClient != null)
		{
			try
			{
				// When the lookup yields null or throws, the name passed in is returned unchanged.
				var info = _ftpClient.GetObjectInfo(ftpFileName);

				if (info is not null)
				{
					ftpFileName = info.FullName;
				}
			}
			catch (Exception ex)
			{
				cErrMessage = ex.Message;
			}
		}

		return ftpFileName;
	}

	public bool GetFtpFile(string ftpFileName, string localFile)
	{
		cErrMessage = string.Empty;

		bool success = false;

		if (_ftpClient != null)
		{
			try
			{
				var status = _ftpClient.DownloadFile(localFile, ftpFileName);

				return status.IsSuccess();
			}
			catch (Exception ex)
			{
				cErrMessage = ex.Message;
			}
		}

		return success;
	}

	public bool DeleteFtpFile(string ftpFileName)
	{
		cErrMessage = string.Empty;

		bool success = false;

		if (_ftpClient != null)
		{
			try
			{
				_ftpClient.DeleteFile(ftpFileName);

				success = true;
			}
			catch (Exception ex)
			{
				cErrMessage = ex.Message;
			}
		}

		return success;
	}
}
