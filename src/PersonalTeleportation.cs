/*
 * Looks up once, at Start, the partner entry for this tile on the current level. The inputs are
 * game_DB.NowLevel and this tile's own index myId.Place[0]. PlaceT receives the partner tile
 * index, and StartX and StartY receive its coordinates. The table is hard-coded per level. Levels
 * and indices it does not list leave the three fields at their inspector or default values. This
 * script only stores the results in public fields and moves nothing itself.
 */
using UnityEngine;

public class PersonalTeleportation : MonoBehaviour {

	MyID myId;
	
	/// <summary>
	/// In every entry PlaceT equals 32 * (-StartY) + StartX + 1; for example 145 = 32 * 4 + 16 + 1.
	/// This matches the 32-index row step in MyID.Coordinates, so edit all three values together.
	/// </summary>
	public int PlaceT;
	/// <summary>
	/// StartX and StartY always hold whole numbers, and StartY is negative in every entry.
	/// </summary>
	public float StartX;
	public float StartY;
	
	Game_DB game_DB;
	
	/// <summary>
	/// Both references are taken in Awake so they exist before Start runs the lookup. This needs a
	/// MyID on the same object and an object named "Game_DB" in the scene.
	/// </summary>
	void Awake(){
		myId = gameObject.GetComponent<MyID>();
		game_DB = GameObject.Find("Game_DB").GetComponent<Game_DB>();
		}
	
	/// <summary>
	/// Within a level the else-if chain takes the first matching index. No index repeats inside one
	/// level, so the order of the branches does not change the result.
	/// </summary>
	void MyTeleportation(int level , int MyPlace){
		// Level 4: 646 and 145 point at each other, as do 242 and 175, and 461 and 596. 659 leads
		// to 667, and 667 also leads to 145.
		switch (level) { // Все для 4 уровня
		case 4:
			// Example: on level 4 the tile at 646 gets PlaceT 145 with StartX 16 and StartY -4,
			// and the tile at 145 gets 646 back.
			if(MyPlace == 646){
				PlaceT = 145;
				StartX = 16;
				StartY = -4;	
				} //  PlaceT = 145
			
			else if(MyPlace == 242){
				PlaceT = 175; 
				StartX = 14;
				StartY = -5;	
				}//  PlaceT = 175
			
			else if(MyPlace == 461){
				PlaceT = 596;
				StartX = 19;
				StartY = -18;	
				}//  PlaceT = 596
			
			else if(MyPlace == 659){
				PlaceT = 667;
				StartX = 26;
				StartY = -20;	
				}//  PlaceT = 667
			else if(MyPlace == 667){
				PlaceT = 145;
				StartX = 16f;
				StartY = -4f;
				}// Основной  PlaceT = 145
			 else if(MyPlace == 145){
				PlaceT = 646;
				StartX = 5f;
				StartY = -20f;
				}// PlaceT = 646
			else if(MyPlace == 175){
				PlaceT = 242;
				StartX = 17f;
				StartY = -7f;
				}// PlaceT = 242
			else if(MyPlace == 596){
				PlaceT = 461;
				StartX = 12f;
				StartY = -14f;
				}// PlaceT = 461
			break;
			
			// Level 5 has one pair, 368 and 624.
			case 5:// Все для 5 уровня
			if(MyPlace == 368){
				PlaceT = 624;
				StartX = 15f;
				StartY = -19f;	
				} // 	 PlaceT = 624
			else if(MyPlace == 624){
				PlaceT = 368;
				StartX = 15f;
				StartY = -11f;	
				} // Основной   PlaceT = 368
			break;
			
			// Level 7 has one pair, 69 and 345.
			case 7: // Все для 7 уровня
			if(MyPlace == 69){
				PlaceT = 345;
				StartX = 24f;
				StartY = -10f;	
				} //  PlaceT = 345
			else if(MyPlace == 345){
				PlaceT = 69;
				StartX = 4f;
				StartY = -2f;	
				} // Основной   	 PlaceT = 69
			break;
		
			// Level 8 pairs 486 with 41 and 671 with 520. 46 leads to 183, and this level has no
			// entry for 183.
			case 8: // Все для 8 уровня
			if(MyPlace == 486){
				PlaceT = 41;
				StartX = 8f;
				StartY = -1f;	
				} //  PlaceT = 41
			else if(MyPlace == 46){ 
				PlaceT = 183;
				StartX = 22f;
				StartY = -5f;	
				} //  PlaceT = 183
			else if(MyPlace == 671){
				PlaceT = 520;
				StartX = 7f;
				StartY = -16f;	
				} // 	PlaceT = 520
			else if(MyPlace == 520){ 
				PlaceT = 671;
				StartX = 30f;
				StartY = -20f;	
				} //   PlaceT = 671
			else if(MyPlace == 41){
				PlaceT = 486;
				StartX = 5f;
				StartY = -15f;	
				} // Основной   	PlaceT = 486	
			break;
		
			// Level 9 pairs 372 with 648. 183 leads to 46, and this level has no entry for 46.
			case 9: // Все для 9 уровня
			if(MyPlace == 372){
				PlaceT = 648;
				StartX = 7f;
				StartY = -20f;	
				} //  PlaceT = 648
			else if(MyPlace == 648){ 
				PlaceT = 372;
				StartX = 19f;
				StartY = -11f;	
				} //  PlaceT = 372
			else if(MyPlace == 183){ 
				PlaceT = 46;
				StartX = 13f;
				StartY = -1f;	
				} // Основной  	PlaceT = 46
			break;
			
			// Level 11 pairs 612 with 42 and 631 with 431. 666 leads to 70, which has no entry of
			// its own.
			case 11: // Все для 11 уровня
			if(MyPlace == 612){
				PlaceT = 42;
				StartX = 9f;
				StartY = -1f;	
				} //  PlaceT = 42
			else if(MyPlace == 666){ 
				PlaceT = 70;
				StartX = 5f;
				StartY = -2f;	
				} //  PlaceT = 70
			else if(MyPlace == 631){ 
				PlaceT = 431;
				StartX = 14f;
				StartY = -13f;	
				} // PlaceT = 431
			else if(MyPlace == 42){ 
				PlaceT = 612;
				StartX = 3f;
				StartY = -19f;	
				} // Основной  	PlaceT = 612
			else if(MyPlace == 431){ 
				PlaceT = 631;
				StartX = 22f;
				StartY = -19f;	
				} //  Основной	PlaceT = 631
			break;
			
			// Level 12 has one pair, 646 and 350.
			case 12: // Все для 12 уровня
			if(MyPlace == 646){
				PlaceT = 350;
				StartX = 29f;
				StartY = -10f;	
				} //  PlaceT = 350
			else if(MyPlace == 350){
				PlaceT = 646;
				StartX = 5f;
				StartY = -20f;	
				} //  Основной	PlaceT = 646
			break;
			
			// Level 14 pairs 35 with 383. 51 also leads to 35, and 66 leads to 51, so starting
			// from 66 the chain runs 66, 51, 35, 383.
			case 14: // Все для 14 уровня
			if(MyPlace == 383){ 
				PlaceT = 35;
				StartX = 2f;
				StartY = -1f;	
				} //  PlaceT = 35
			else if(MyPlace == 51){ 
				PlaceT = 35;
				StartX = 2f;
				StartY = -1f;	
				} //  PlaceT = 35
			else if(MyPlace == 66){ 
				PlaceT = 51;
				StartX = 18f;
				StartY = -1f;	
				} // PlaceT = 51
			else if(MyPlace == 35){ 
				PlaceT = 383;
				StartX = 30f;
				StartY = -11f;	
				} //  Основной PlaceT = 383
			break;
			
			// Level 16 pairs 410 with 49 and 376 with 428.
			case 16: // Все для 16 уровня
			if(MyPlace == 410){ 
				PlaceT = 49;
				StartX = 16f;
				StartY = -1f;	
				} //  PlaceT = 49
			else if(MyPlace == 376){
				PlaceT = 428;
				StartX = 11f;
				StartY = -13f;	
				} //  PlaceT = 428
			else if(MyPlace == 428){ 
				PlaceT = 376;
				StartX = 23f;
				StartY = -11f;	
				} //  PlaceT = 376
			else if(MyPlace == 49){ 
				PlaceT = 410;
				StartX = 25f;
				StartY = -12f;	
				} // Основной   PlaceT = 410
			break;
			
			// Level 17 has three pairs: 346 and 39, 227 and 158, 252 and 325.
			case 17: // Все для 17 уровня
			if(MyPlace == 346){
				PlaceT = 39;
				StartX = 6f;
				StartY = -1f;	
				} //   	 PlaceT = 39
			else if(MyPlace == 227){
				PlaceT = 158;
				StartX = 29f;
				StartY = -4f;	
				} //   	PlaceT = 158
			else if(MyPlace == 252){ 
				PlaceT = 325;
				StartX = 4f;
				StartY = -10f;	
				} //   PlaceT = 325
			
			else if(MyPlace == 158){ 
				PlaceT = 227;
				StartX = 2f;
				StartY = -7f;	
				} // Основной  	 PlaceT = 227
			else if(MyPlace == 39){
				PlaceT = 346;
				StartX = 25f;
				StartY = -10f;	
				} //   PlaceT = 346
			else if(MyPlace == 325){ 
				PlaceT = 252;
				StartX = 27f;
				StartY = -7f;	
				} //  PlaceT = 252
			break;
			
			// Level 18 has one pair, 36 and 443.
			case 18: // Все для 18 уровня
			if(MyPlace == 36){
				PlaceT = 443;
				StartX = 26f;
				StartY = -13f;	
				} //   PlaceT = 443
			
			else if(MyPlace == 443){ 
				PlaceT = 36;
				StartX = 3f;
				StartY = -1f;	
				} // Основной PlaceT = 36
			break;
			
			// Level 22 pairs 305 with 291. The other four indices form a cycle: 306 to 359 to 360
			// to 419 and back to 306.
			case 22: // 22 уровень
			if(MyPlace == 305){
				PlaceT = 291;
				StartX = 2f;
				StartY = -9f;	
				} // PlaceT = 291
			else if(MyPlace == 306){
				PlaceT = 359;
				StartX = 6f;
				StartY = -11f;	
				} // PlaceT = 359
			else if(MyPlace == 360){
				PlaceT = 419;
				StartX = 2f;
				StartY = -13f;	
				} // PlaceT = 419
			else if(MyPlace == 291){
				PlaceT = 305;
				StartX = 16f;
				StartY = -9f;	
				} // PlaceT = 305
			else if(MyPlace == 419){
				PlaceT = 306;
				StartX = 17f;
				StartY = -9f;	
				}// PlaceT = 306
			else if(MyPlace == 359){
				PlaceT = 360;
				StartX = 7f;
				StartY = -11f;	
				} // PlaceT = 360
			break;
			
			// Level 23 pairs 543 with 66 and 671 with 291. The integer literals in the first two
			// entries convert to float with the same values.
			case 23: // 23 уровень
			if(MyPlace == 543){
				PlaceT = 66;
				StartX = 1;
				StartY = -2;	
				} // 66
			else if(MyPlace == 671){
				PlaceT = 291;
				StartX = 2;
				StartY = -9;	
				} // 291
			else if(MyPlace == 291){
				PlaceT = 671;
				StartX = 30f;
				StartY = -20f;	
				} // 671
			else if(MyPlace == 66){
				PlaceT = 543;
				StartX = 30f;
				StartY = -16f;	
				} // 543
			break;
			
			// Level 24 has five pairs: 292 and 61, 255 and 133, 489 and 504, 659 and 618, 651 and
			// 655.
			case 24:
			if(MyPlace == 292){
				PlaceT = 61;
				StartX = 28f;
				StartY = -1f;	
				} // PlaceT = 61
			else if(MyPlace == 255){
				PlaceT = 133;
				StartX = 4f;
				StartY = -4f;	
				} // PlaceT = 133
			else if(MyPlace == 489){
				PlaceT = 504;
				StartX = 23f;
				StartY = -15f;	
				} // PlaceT = 504
			else if(MyPlace == 659){
				PlaceT = 618;
				StartX = 9f;
				StartY = -19f;	
				} // PlaceT = 618
			else if(MyPlace == 651){
				PlaceT = 655;
				StartX = 14f;
				StartY = -20f;	
				} // PlaceT = 655
			else if(MyPlace == 655){
				PlaceT = 651;
				StartX = 10f;
				StartY = -20f;	
				} // PlaceT = 651
			else if(MyPlace == 504){
				PlaceT = 489;
				StartX = 8f;
				StartY = -15f;	
				} // PlaceT = 489
			else if(MyPlace == 61){
				PlaceT = 292;
				StartX = 3f;
				StartY = -9f;	
				} // PlaceT = 292
			else if(MyPlace == 133){
				PlaceT = 255;
				StartX = 30f;
				StartY = -7f;	
				} // PlaceT = 255
			else if(MyPlace == 618){
				PlaceT = 659;
				StartX = 18f;
				StartY = -20f;	
				} // PlaceT = 659
			break;
			
			// Level 25 has four pairs: 127 and 132, 483 and 143, 663 and 477, 661 and 509.
			case 25:
			if(MyPlace == 127){
				PlaceT = 132;
				StartX = 3f;
				StartY = -4f;	
				} // PlaceT = 132
			else if(MyPlace == 483){
				PlaceT = 143;
				StartX = 14f;
				StartY = -4f;	
				} // PlaceT = 143
			else if(MyPlace == 663){
				PlaceT = 477;
				StartX = 28f;
				StartY = -14f;	
				} // PlaceT = 477
			else if(MyPlace == 661){
				PlaceT = 509;
				StartX = 28f;
				StartY = -15f;	
				} // PlaceT = 509
			else if(MyPlace == 477){
				PlaceT = 663;
				StartX = 22f;
				StartY = -20f;	
				} // Start к 663 
				
			else if(MyPlace == 509){
				PlaceT = 661;
				StartX = 20f;
				StartY = -20f;	
				} // Start к 661
			else if(MyPlace == 132){
				PlaceT = 127;
				StartX = 30f;
				StartY = -3f;	
				} // Start к 127
			else if(MyPlace == 143){
				PlaceT = 483;
				StartX = 2f;
				StartY = -15f;	
				} // Start к 483
			break;
			
			// Level 26 has eighteen pairs. Fourteen of them link the indices 36 to 45 and 76 to 79
			// with tiles elsewhere; 643 and 582, 622 and 624, 629 and 95, and 188 and 187 complete
			// the set.
			case 26:
			if(MyPlace == 565){
				PlaceT = 36;
				StartX = 3f;
				StartY = -1f;	
				} // to PlaceT = 36
			else if(MyPlace == 99){
				PlaceT = 37;
				StartX = 4f;
				StartY = -1f;	
				} // to PlaceT = 37
			else if(MyPlace == 101){
				PlaceT = 38;
				StartX = 5f;
				StartY = -1f;	
				} // to PlaceT = 38
			else if(MyPlace == 560){
				PlaceT = 39;
				StartX = 6f;
				StartY = -1f;	
				} // to PlaceT = 39
			else if(MyPlace == 580){
				PlaceT = 40;
				StartX = 7f;
				StartY = -1f;	
				} // to PlaceT = 40
			else if(MyPlace == 514){
				PlaceT = 41;
				StartX = 8f;
				StartY = -1f;	
				} // to PlaceT = 41
			else if(MyPlace == 600){
				PlaceT = 42;
				StartX = 9f;
				StartY = -1f;	
				} // to PlaceT = 42
			else if(MyPlace == 347){
				PlaceT = 43;
				StartX = 10f;
				StartY = -1f;	
				} // to PlaceT = 43
			else if(MyPlace == 350){
				PlaceT = 44;
				StartX = 11f;
				StartY = -1f;	
				} // to PlaceT = 44
			else if(MyPlace == 254){
				PlaceT = 45;
				StartX = 12f;
				StartY = -1f;	
				} // to PlaceT = 45
			else if(MyPlace == 186){
				PlaceT = 76;
				StartX = 11f;
				StartY = -2f;	
				} // to PlaceT = 76
			else if(MyPlace == 123){
				PlaceT = 77;
				StartX = 12f;
				StartY = -2f;	
				} // to PlaceT = 77
			else if(MyPlace == 125){
				PlaceT = 78;
				StartX = 13f;
				StartY = -2f;	
				} // to PlaceT = 78
			else if(MyPlace == 189){
				PlaceT = 79;
				StartX = 14f;
				StartY = -2f;	
				} // to PlaceT = 79
			
			else if(MyPlace == 36){
				PlaceT = 565;
				StartX = 20f;
				StartY = -17f;	
				} // to PlaceT = 565
			else if(MyPlace == 37){
				PlaceT = 99;
				StartX = 2f;
				StartY = -3f;	
				} // to PlaceT = 99
			else if(MyPlace == 38){
				PlaceT = 101;
				StartX = 4f;
				StartY = -3f;	
				} // to PlaceT = 101
			else if(MyPlace == 39){
				PlaceT = 560;
				StartX = 15f;
				StartY = -17f;	
				} // to PlaceT = 560
			else if(MyPlace == 40){
				PlaceT = 580;
				StartX = 3f;
				StartY = -18f;	
				} // to PlaceT = 580
			else if(MyPlace == 41){
				PlaceT = 514;
				StartX = 1f;
				StartY = -16f;	
				} // to PlaceT = 514
			else if(MyPlace == 42){
				PlaceT = 600;
				StartX = 23f;
				StartY = -18f;	
				} // to PlaceT = 600
			else if(MyPlace == 43){
				PlaceT = 347;
				StartX = 26f;
				StartY = -10f;	
				} // to PlaceT = 347
			else if(MyPlace == 44){
				PlaceT = 350;
				StartX = 29f;
				StartY = -10f;	
				} // to PlaceT = 350
			else if(MyPlace == 45){
				PlaceT = 254;
				StartX = 29f;
				StartY = -7f;	
				} // to PlaceT = 254
			else if(MyPlace == 76){
				PlaceT = 186;
				StartX = 25f;
				StartY = -5f;	
				} // to PlaceT = 186
			else if(MyPlace == 77){
				PlaceT = 123;
				StartX = 26f;
				StartY = -3f;	
				} // to PlaceT = 123
			else if(MyPlace == 78){
				PlaceT = 125;
				StartX = 28f;
				StartY = -3f;	
				} // to PlaceT = 125
			else if(MyPlace == 79){
				PlaceT = 189;
				StartX = 28f;
				StartY = -5f;	
				} // to PlaceT = 189
			else if(MyPlace == 643){
				PlaceT = 582;
				StartX = 5f;
				StartY = -18f;	
				} // to PlaceT = 582
			
			else if(MyPlace == 582){
				PlaceT = 643;
				StartX = 2f;
				StartY = -20f;	
				} // to PlaceT = 643
			else if(MyPlace == 622){
				PlaceT = 624;
				StartX = 15f;
				StartY = -19f;	
				} // to PlaceT = 624
			else if(MyPlace == 624){
				PlaceT = 622;
				StartX = 13f;
				StartY = -19f;	
				} // to PlaceT = 622
			else if(MyPlace == 629){
				PlaceT = 95;
				StartX = 30f;
				StartY = -2f;	
				} // to PlaceT = 95
			else if(MyPlace == 95){
				PlaceT = 629;
				StartX = 20f;
				StartY = -19f;	
				} // to PlaceT = 629
			else if(MyPlace == 188){
				PlaceT = 187;
				StartX = 26f;
				StartY = -5f;	
				} // to PlaceT = 187
			else if(MyPlace == 187){
				PlaceT = 188;
				StartX = 27f;
				StartY = -5f;	
				} // to PlaceT = 188
			break;
			
			// Level 28 has three pairs: 46 and 41, 319 and 620, 651 and 663.
			case 28:
			if(MyPlace == 46){
				PlaceT = 41;
				StartX = 8f;
				StartY = -1f;	
				} // Start PlaceT = 41
			else if(MyPlace == 319){
				PlaceT = 620;
				StartX = 11f;
				StartY = -19f;	
				} //  Start Place = 620
			
			else if(MyPlace == 651){
				PlaceT = 663;
				StartX = 22f;
				StartY = -20f;	
				} // Start PlaceT = 663
			else if(MyPlace == 41){
				PlaceT = 46;
				StartX = 13f;
				StartY = -1f;	
				} // Start PlaceT = 46
			else if(MyPlace == 620){
				PlaceT = 319;
				StartX = 30f;
				StartY = -9f;	
				} // Start PlaceT = 319
			else if(MyPlace == 663){
				PlaceT = 651;
				StartX = 10f;
				StartY = -20f;	
				} // Start к 651
			break;
			
			// Level 29 has three pairs: 36 and 62, 95 and 415, 508 and 642.
			case 29:
			if(MyPlace == 36){
				PlaceT = 62;
				StartX = 29f;
				StartY = -1f;	
				} // Start to PlaceT = 62
			else if(MyPlace == 95){
				PlaceT = 415;
				StartX = 30f;
				StartY = -12f;	
				} // Start to PlaceT = 415
			else if(MyPlace == 508){
				PlaceT = 642;
				StartX = 1f;
				StartY = -20f;	
				} // Start to PlaceT = 642
			else if(MyPlace == 62){
				PlaceT = 36;
				StartX = 3f;
				StartY = -1f;	
				} // Start to PlaceT = 36
			else if(MyPlace == 415){
				PlaceT = 95;
				StartX = 30f;
				StartY = -2f;	
				} // Start to PlaceT = 95
			else if(MyPlace == 642){
				PlaceT = 508;
				StartX = 27f;
				StartY = -15f;	
				} // Start to PlaceT = 508
			break;
			
			// Level 32 has five pairs: 109 and 42, 398 and 46, 613 and 52, 130 and 653, 655 and
			// 658.
			case 32:
			if(MyPlace == 109){
				PlaceT = 42;
				StartX = 9f;
				StartY = -1f;	
				} // Start to PlaceT = 42
			else if(MyPlace == 398){
				PlaceT = 46;
				StartX = 13f;
				StartY = -1f;	
				} // Start to PlaceT = 46
			else if(MyPlace == 613){
				PlaceT = 52;
				StartX = 19f;
				StartY = -1f;	
				} // Start to PlaceT = 52
			else if(MyPlace == 130){
				PlaceT = 653;
				StartX = 12f;
				StartY = -20f;	
				} // Start to PlaceT = 653
			else if(MyPlace == 655){
				PlaceT = 658;
				StartX = 17f;
				StartY = -20f;	
				} // Start to PlaceT = 658
			
			else if(MyPlace == 42){
				PlaceT = 109;
				StartX = 12f;
				StartY = -3f;	
				} // Start to PlaceT = 109
			else if(MyPlace == 46){
				PlaceT = 398;
				StartX = 13f;
				StartY = -12f;	
				} // Start to PlaceT = 398
			else if(MyPlace == 52){
				PlaceT = 613;
				StartX = 4f;
				StartY = -19f;	
				} // Start to PlaceT = 613
			else if(MyPlace == 653){
				PlaceT = 130;
				StartX = 1f;
				StartY = -4f;	
				} // Start to PlaceT = 130
			else if(MyPlace == 658){
				PlaceT = 655;
				StartX = 14f;
				StartY = -20f;	
				} // Start to PlaceT = 655
			break;
			
		// Any level without a case, such as 1 to 3, 6 or 10, leaves the fields untouched.
		default :
			
			break;
			
		}
	
	}
	
	void Start () {
	// Runs once, so later changes to NowLevel or Place[0] do not update the fields. Place[0] must
	// already hold this tile's index when Start runs; 0 matches no entry.
	MyTeleportation(game_DB.NowLevel,myId.Place[0]);
	}
	
	void Update () {
	
	}
}
