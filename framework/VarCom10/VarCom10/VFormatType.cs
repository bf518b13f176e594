namespace VarCom10
{
	/// <summary>
	/// How a grid cell shows its value.
	/// </summary>
	public enum VFormatType
	{
		NONE,
		STRING,
		NUMBER,
		INTEGER,
		MONEY,
		DATE,
		DATETIME,
		BOOLEAN,
		CHECKBOX,
		GLACCOUNT,
		DOCUMENT_NUMBER
	}
}
