/// <summary>
/// Base of Profile: the stored settings and rating. Music and sound are on until turned off.
/// </summary>
public class LORVOFENProfile {

	private const string MUSIC_OFF = "MUSIC_OFF";
	private const string SOUND_OFF = "SOUND_OFF";
	private const string RATED = "RATED";
	protected LORVOFENData data = new LORVOFENData ();

	public void setMusic(bool on){
		data.setInt (MUSIC_OFF, on ? 0 : 1);
	}

	public bool isMusic(){
		return data.getInt (MUSIC_OFF) == 0;
	}

	public void setSound(bool on){
		data.setInt (SOUND_OFF, on ? 0 : 1);
	}

	public bool isSound(){
		return data.getInt (SOUND_OFF) == 0;
	}

	public void rateYes(){
		data.setInt (RATED, 1);
	}

	public bool isRate(){
		return data.getInt (RATED) == 1;
	}
}
