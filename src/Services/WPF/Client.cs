/*
 * Opens WPF windows on request from a COM caller and passes results back as strings. The caller
 * first sets mm_Settings to a tagged text block; DoNetForm reads connection details from it
 * through GetXmlValue, builds an SQL connection string and, for the "tabgesb" context, loads
 * business areas through TabGesBerModel before showing TabGesBerWindow. In dialog mode the chosen
 * entry's KOGKENN comes back as text; otherwise the call returns as soon as the window is shown.
 */
using BradaVex.Models;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Runtime.InteropServices;

namespace BradaVex.Services.WPF
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ProgId("BradaVex.Services.WPF.Client")]
    public class Client
    {
        /// <summary>
        /// Returned when a window needs a database but mm_Settings supplied no connection details.
        /// </summary>
        public const string ERROR_FLAG = "#ERROR#";
        /// <summary>
        /// A DialogFlag equal to this opens the window modally and waits for a selection.
        /// </summary>
        public const string DIALOG_FLAG = "#NETDIALOG#";
        public string mm_Settings { get; set; }

        public string Name { get { return GetType().Name; } }
        public string DoNetForm(string WindowContext, string DialogFlag, string Params)
        {
            string returnCode = "";
            string tmpConnStr = "";

            // Contexts are lowercased before the switch, so "TABGESB" and "tabgesb" open the same
            // window.
            WindowContext = WindowContext.ToLower();

            if (!string.IsNullOrWhiteSpace(mm_Settings))
            {
                string dsn = GetXmlValue("<_DsPath.DSPATH_DSN>");
                string db = GetXmlValue("<_DsPath.DSPATH_SDB>");
                string user = GetXmlValue("<_Aktiv._Benutzer>");
                string password = GetXmlValue("<_Aktiv._Kennwort>");

                // The DSN value forms the leading part of the connection string; e.g. "Data
                // Source=srv", catalog "Main", user "u" and password "p" give "Data
                // Source=srv;Initial Catalog=Main;User ID=u;Password=p".
                tmpConnStr = dsn + ";" + "Initial Catalog=" + db + ";" + "User ID=" + user + ";" + "Password=" + password;
            }

            switch (WindowContext)
            {
                case "tabgesb":
                    if (string.IsNullOrWhiteSpace(tmpConnStr))
                    {
                        returnCode = ERROR_FLAG;
                    }
                    else
                    {
                        TabGesBerModel viewModel = new TabGesBerModel();
                        viewModel.Initialize(tmpConnStr);
                        viewModel.IsDialog = DialogFlag == DIALOG_FLAG;

                        // The window handle is read from the settings text as a decimal number; an
                        // absent tag gives an empty string, which Convert.ToInt32 rejects with a
                        // FormatException.
                        viewModel.VfpHwnd = new IntPtr(Convert.ToInt32(GetXmlValue("<_DOTNET2VFP_HWND>")));

                        TabGesBerWindow wnd = new TabGesBerWindow()
                        {
                            DataContext = viewModel,
                            IsModal = viewModel.IsDialog
                        };

                        if (viewModel.IsDialog)
                        {
                            wnd.ShowDialog();

                            // The KOGKENN key is returned only when the dialog closed with true
                            // and an entry is selected; cancelling, closing or selecting nothing
                            // falls through to the empty return code.
                            if (wnd.DialogResult != null)
                            {
                                if (wnd.DialogResult.Value)
                                {
                                    if (viewModel.SelectedGesBer != null)
                                    {
                                        return viewModel.SelectedGesBer.KOGKENN.ToString();
                                    }
                                }
                            }
                        }
                        else
                            wnd.Show();
                    }
                    break;
                case "socialMedia":
                    break;
            }

            return returnCode;
        }

        /// <summary>
        /// Returns the text between the given opening tag and its closing tag, which is built by
        /// inserting "/" after the "&lt;"; e.g. "&lt;_Aktiv._Benutzer&gt;" looks for
        /// "&lt;/_Aktiv._Benutzer&gt;". A missing tag of either kind gives an empty string, and
        /// only the first occurrence of each counts.
        /// </summary>
        private string GetXmlValue(string xmlTag)
        {
            string value = "";

            int startIndex = mm_Settings.IndexOf(xmlTag);

            if (startIndex > -1)
            {
                int len = xmlTag.Length;

                xmlTag = xmlTag.Insert(1, "/");

                int endIndex = mm_Settings.IndexOf(xmlTag);

                if (endIndex > -1)
                {
                    value = mm_Settings.Substring(startIndex + len, endIndex - (startIndex + len));
                }
            }

            return value;
        }
    }

    [ComVisible(false)]
    public class TabGesBerModel
    {
        public List<KOGESBER> GeschaeftsbereichsList { get; set; }
        public bool IsDialog { get; set; }
        public KOGESBER SelectedGesBer { get; set; }
        public IntPtr VfpHwnd { get; set; }

        public void Initialize(string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();

                // Reads the business areas of mandant 0 with a NOLOCK hint, which takes no shared
                // locks and can return uncommitted rows.
                using (SqlCommand cmd = new SqlCommand("select * from KOGESBER with(nolock) where KOGMANKEY = @mandant", conn))
                {
                    cmd.Parameters.AddWithValue("@mandant", 0);

                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        // With no rows the list is not assigned and keeps its previous value,
                        // which is null on a new model, so binders see null rather than an empty
                        // list.
                        if (reader.HasRows)
                        {
                            GeschaeftsbereichsList = new List<KOGESBER>();

                            while (reader.Read())
                            {
                                GeschaeftsbereichsList.Add(new KOGESBER() { KOGKENN = Convert.ToInt32(reader["KOGKENN"]), KOGTEXT = reader["KOGTEXT"].ToString() });
                            }
                        }
                    }
                }
            }
        }
    }
}
