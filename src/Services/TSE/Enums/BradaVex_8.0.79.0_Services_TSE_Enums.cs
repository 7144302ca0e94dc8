/*
 * Enumerations for TSE process, transaction, step, function, response and payment values. The
 * XmlEnum attributes make XmlSerializer read and write most of them as numeric codes. Response
 * statuses use text values instead, and payment types, which have no attributes, use their member
 * names.
 */
using System.Xml.Serialization;

namespace BradaVex.Services.TSE.Enums;

public enum TseProcessType
{
	[XmlEnum("0")]
	Kassenbeleg,

	[XmlEnum("1")]
	Bestellung,

	[XmlEnum("2")]
	SonstigerVorgang,
}

public enum TseTransactionType
{
	[XmlEnum("0")]
	Beleg,

	[XmlEnum("1")]
	AVTransfer,

	[XmlEnum("2")]
	AVBestellung,

	[XmlEnum("3")]
	AVTraining,

	[XmlEnum("4")]
	AVBelegStorno,

	[XmlEnum("5")]
	AVBelegabbruch,

	[XmlEnum("6")]
	AVSachbezug,

	[XmlEnum("7")]
	AVRechnung
}

public enum TseTransactionStep
{
	[XmlEnum("0")]
	Authenticated,

	[XmlEnum("1")]
	Started,

	[XmlEnum("2")]
	Completed,
}

public enum TseFunctionType
{
    [XmlEnum("0")]
    Abschoepfung,

    [XmlEnum("1")]
    Ausgabe,

    [XmlEnum("2")]
    Einnahme,

    [XmlEnum("3")]
    Anzahlung,

    [XmlEnum("4")]
    RueckerstattungAnzahlung,

    [XmlEnum("5")]
    Gutschein,
}

public enum TseResponseStatus
{
	/// <summary>
	/// XML values are matched case-sensitively, so OK and ERROR must appear in upper case while the
	/// other statuses are mixed case.
	/// </summary>
	[XmlEnum("OK")]
	Ok,

	[XmlEnum("Failed")]
	Failed,

	[XmlEnum("Again")]
	Again,

    [XmlEnum("ERROR")]
    Error,

    [XmlEnum("Forbidden")]
    Forbidden,

    [XmlEnum("Unauthorized")]
    Unauthorized,
}

public enum TsePaymentType
{
    Bar,
    Unbar
}
