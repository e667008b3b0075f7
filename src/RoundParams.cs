/// <summary>
/// One round of play: six chances that add up to 1, then three counts.
/// </summary>
[System.Serializable]
public class RoundParams {

	public float chance0;
	public float chance1;
	public float chance2;
	public float chance3;
	public float chance4;
	public float chance5;

	public int count0;
	public int count1;
	public int count2;

	public RoundParams(float chance0, float chance1, float chance2, float chance3, float chance4, float chance5,
			int count0, int count1, int count2) {
		this.chance0 = chance0;
		this.chance1 = chance1;
		this.chance2 = chance2;
		this.chance3 = chance3;
		this.chance4 = chance4;
		this.chance5 = chance5;
		this.count0 = count0;
		this.count1 = count1;
		this.count2 = count2;
	}
}
