using UnityEngine;

/// <summary>
/// A grid cell that copies the id, mark and presence of its eight neighbours into slots 1 to 8.
/// </summary>
public class MyID : MonoBehaviour {

	// Скрипт присоединять только к тому объекту, который называется "Terrain"
	
	
	
	// Переменные для отчета
	public string Report = "***" , ReportForFall = "***";
	
	// Переменные для действий
	public bool Pushes , Runs , Fall , StopFall , Wall , Stop
	 , target , Antiradar , processCompleted , TimeMark ;
	public float MyTime = 10f;
	public Vector3 myPlace;
	public float TimeToFall = 100f;
	public bool IFall;
	public string MyTag;
	 public Sprite FallSprite;
	
	/// <summary> Порядок расположения идентификаторов в массивах
	/// 	   Place[1],   Mark[1],Presence[1],  Place[5],   Mark[5],Presence[5]
	/// 
	/// Place[8], Mark[8],Presence[8],Place[0], Mark[0],Presence[0],Place[2], Mark[2],Presence[2]
	/// 				  
	/// 		   Place[7],   Mark[7],Presence[7],  Place[3],   Mark[3],Presence[3]
	/// 
	/// </summary>	   	   
	 
	// Числовые координаты для получения буквежных координат Маркировки и идентификатора в массиве ( 9 * X )
	public int[] Coordinates = new int[]{0,-32,-31,1,33,32,31,-1,-33};
	// Массив соседних клеток ( 9 * X )
	public int[] Place = new int[9];
	// Массив пометок для соседних клеток ( 9 * X )
	public int[] Mark = new int[9];
	// Массив наличия объектов на клетке ( 9 * X )
	public bool[] Presence = new bool[9]{true,false,false,false,false,false,false,false,false};
	
	
	// Переменная для получения данных о маркировке соседних клеток
	int data = 0;
	
	// Получение данных по смежным клеткам
	public void GivID(){
	// Each neighbour id is Place[0] plus an offset, so a row is 32 cells wide; for example, cell
	// 100 has its upper neighbour at 100 - 32 = 68.
	int coordinate = 0;
	
	for(coordinate = 1; coordinate <= 8; coordinate ++){
	data = Place[0] + Coordinates[coordinate];
		// A missing neighbour object reads as id 0, mark 0 and no presence.
		if(GameObject.Find("Terrain"+data)){	
			Place[coordinate] = GameObject.Find("Terrain"+data).GetComponent<MyID>().Place[0];
			Mark[coordinate] = GameObject.Find("Terrain"+data).GetComponent<MyID>().Mark[0];
			Presence[coordinate] = GameObject.Find("Terrain"+data).GetComponent<MyID>().Presence[0];
				
				processCompleted = false;
			}
		else{
			Place[coordinate] = 0;
			Mark[coordinate] = 0;
			Presence[coordinate] = false;
				
				processCompleted = false;
			
			}
		}
	}

	void Start () {
	MyTag = gameObject.tag;
	myPlace = transform.position;
	}
}
