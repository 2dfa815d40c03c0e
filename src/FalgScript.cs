using UnityEngine;

/// <summary>
/// The countries a fighter can come from, in the order the flag arrows step through them. Each
/// name is also the sprite under Resources/Flags.
/// </summary>
public class FalgScript : MonoBehaviour {

	public string[] Flags = {
		"ARGENTINA", "ARMENIA", "AUSTRALIA", "AUSTRIA", "AZERBAIJAN", "BELARUS",
		"BELGIUM", "BOLIVIA", "BOSNIA", "BRAZIL", "BULGARIA", "CAMBODIA",
		"CAMEROON", "CANADA", "CHILE", "CHINA", "COLOMBIA", "CROATIA",
		"CUBA", "CZECHIA", "DENMARK", "ECUADOR", "EGYPT", "ENGLAND",
		"ESTONIA", "FINLAND", "FRANCE", "GEORGIA", "GERMANY", "GHANA",
		"GREECE", "HUNGARY", "ICELAND", "INDIA", "INDONESIA", "IRAN",
		"IRELAND", "ISRAEL", "ITALY", "JAMAICA", "JAPAN", "KAZAKHSTAN",
		"KENYA", "LAOS", "LATVIA", "LITHUANIA", "MALAYSIA", "MEXICO",
		"MOLDOVA", "MONGOLIA", "MOROCCO", "MYANMAR", "NETHERLANDS", "NEW ZEALAND",
		"NIGERIA", "NORWAY", "PAKISTAN", "PANAMA", "PERU", "PHILIPPINES",
		"POLAND", "PORTUGAL", "PUERTO RICO", "ROMANIA", "RUSSIA", "SCOTLAND",
		"SENEGAL", "SERBIA", "SINGAPORE", "SLOVAKIA", "SLOVENIA", "SOUTH AFRICA",
		"SOUTH KOREA", "SPAIN", "SURINAME", "SWEDEN", "SWITZERLAND", "THAILAND",
		"TUNISIA", "TURKEY", "UKRAINE", "USA", "UZBEKISTAN", "VENEZUELA",
		"VIETNAM", "WALES"
	};
}
