/// <summary>
/// Prepare words, and correct letters for Arabic language.
/// </summary>
public class Arabic {
	
}
