/*
 * Writes a randomly filled grid of two-digit codes to a text file, one comma-separated row per
 * line. Start sets the path and writes once; setting create afterwards makes Update rewrite the
 * file on the next frame.
 */
using UnityEngine;
using System.IO;

public class NewTestLevelCreate : MonoBehaviour {

	public bool create = false;
	public string  FileName;
	
	/// <summary>
	/// Random.Range(0, 26) with integer arguments can return every index 0 to 25, and 14 of the 26
	/// entries are "00, ", so a random cell is "00, " about 54% of the time.
	/// </summary>
	string[] TextLine ={ "00, ","01, ","02, ","03, ","04, ","05, ","06, ","07, ","09, ","11, ","12, ","13, ","14, ",
		"00, ", "00, ", "00, ", "00, ", "00, ", "00, ", "00, ", "00, ",
		"00, ", "00, ", "00, ", "00, ", "00, "};

	void createLevel()
	{
		// Overwrites any existing file at this path.
		StreamWriter sw = new StreamWriter(FileName);
		sw.WriteLine("01, 01, 01, 01, 01, 01, 01, 01, 01, 01, 01, 01, 01, 01, 01, 01, 01, 01, 01, 01, 01, 01, 01, 01, 01, 01, 01, 01, 01, 01, 01, 01");
		for(int i =0 ; i < 17 ; i++)
		{
			// Three fixed rows go before the ninth generated row, giving 1 + 17 + 3 + 1 = 22
			// lines.
			if(i == 8)
			{
			sw.WriteLine("01, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 01");
			sw.WriteLine("01, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 01");
			sw.WriteLine("01, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 03, 01");
			}
			// Each row is "01, ", then 14 random cells, then three "03, ", then 14 random cells,
			// then "01, ".
			sw.WriteLine(TextLine[1] +

				TextLine[Random.Range(0, 26)] + TextLine[Random.Range(0, 26)] + TextLine[Random.Range(0, 26)] + TextLine[Random.Range(0, 26)] + TextLine[Random.Range(0, 26)]
				+ TextLine[Random.Range(0, 26)] + TextLine[Random.Range(0, 26)] + TextLine[Random.Range(0, 26)] + TextLine[Random.Range(0, 26)] + TextLine[Random.Range(0, 26)]
				+ TextLine[Random.Range(0, 26)] + TextLine[Random.Range(0, 26)] + TextLine[Random.Range(0, 26)] + TextLine[Random.Range(0, 26)]
				+ TextLine[3] + TextLine[3] + TextLine[3]
				+ TextLine[Random.Range(0, 26)] + TextLine[Random.Range(0, 26)] + TextLine[Random.Range(0, 26)] + TextLine[Random.Range(0, 26)] + TextLine[Random.Range(0, 26)]
				+ TextLine[Random.Range(0, 26)] + TextLine[Random.Range(0, 26)] + TextLine[Random.Range(0, 26)] + TextLine[Random.Range(0, 26)] + TextLine[Random.Range(0, 26)]
				+ TextLine[Random.Range(0, 26)] + TextLine[Random.Range(0, 26)] + TextLine[Random.Range(0, 26)] + TextLine[1]);
		}
		sw.WriteLine("01, 01, 01, 01, 01, 01, 01, 01, 01, 01, 01, 01, 01, 01, 01, 01, 01, 01, 01, 01, 01, 01, 01, 01, 01, 01, 01, 01, 01, 01, 01, 01");
		sw.Close();
	}

	// Use this for initialization
	void Start () {
		// Overrides any path set in the Inspector.
		FileName = "Assets/LevelData/mapTestMass.txt";
		createLevel();
	}
	
	// Update is called once per frame
	void Update () {
		if(create)
		{
			createLevel();
			// Clearing the flag limits each toggle to one rewrite.
			create=false;
		}
	}
}
