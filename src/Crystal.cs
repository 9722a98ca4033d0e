/// <summary>
/// Crystal colours as rune types. A rune's Type is a Rune.RuneTypeList, so each colour here is the
/// rune type of that crystal: red is the crystal of physical attacks.
/// </summary>
public class Crystal {
	public static class CrystalType {
		public const Rune.RuneTypeList RED = Rune.RuneTypeList.RUNE_TYPE_PHYSICAL_DAMAGE;
	}
}
