/// <summary>
/// A QTE symbol colour. Each value is one digit 1..6, because the values are appended as decimal
/// digits to the symbol string and the QTE button numbers use the same digits.
/// </summary>
public class Symbol {
	public enum Type : uint {
		RED = 1,
		GREEN = 2,
		PURPLE = 3,
		WHITE = 4,
		YELLOW = 5,
		BLUE = 6
	}
}
