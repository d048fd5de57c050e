/*
 * Runs a console snake game on a 24 by 24 grid. Main sets up the runtime and creates the shared
 * static containers, then RunGame shows the difficulty and map menus, draws the frame and loops
 * one tick at a time: control reads a key, move wraps positions, checks collisions and food and
 * shifts the segments into map, and render redraws only the cells that differ from lastmap. All
 * state lives in static fields, and the cell codes in map are 0 empty, 1 wall or body, 2 food and
 * 3 head.
 */
using System;

namespace snake
{
	#region snake
	[Marker]
	public partial class snake
	{
		public static LevelMap map = null;
		public static RenderedMap lastmap = null;
		public static SnakeBody body = null;
		public static LevelNames levelname = null;
		/// <summary>
		/// Index of the last segment in body; segments occupy slots 1..tail, and reaching 48 ends
		/// the game as a win.
		/// </summary>
		public static byte tail = 0;
		/// <summary>
		/// 1 up (y - 1), 2 right (x + 1), 3 down (y + 1), 4 left (x - 1); it is 0 until RunGame
		/// picks a random value.
		/// </summary>
		public static byte direction = 0;
		public static byte ReservedFlagByte = 0;
		public static byte ReservedFlagByteTwo = 0;
		/// <summary>
		/// Loop counter for the side strips of the frame drawn in RunGame.
		/// </summary>
		public static byte DecorRow = 0;
		public static byte difficulty = 0;
		public static byte level = 0;
		/// <summary>
		/// Position of the current food, kept so move can stamp it back each tick.
		/// </summary>
		public static byte eatx = 0;
		public static byte eaty = 0;
		public static int score = 0;
		/// <summary>
		/// Tick counter; it is 0 during the opening levelgen, which is why that call animates and
		/// the later ones do not.
		/// </summary>
		public static int time = 0;
		public static bool game = false;
		public static bool ConsoleInitialized = false;
		/// <summary>
		/// Writes the status line, then compares every map cell in 1..24 with lastmap and redraws
		/// only the changed ones, updating lastmap so the next call skips them. Cell (i, j) sits at
		/// screen column i*2+2 and row j+2 and is two characters wide, so (1, 1) is at (4, 3) and
		/// (24, 24) at (50, 26).
		/// </summary>
		public static void render()
		{
			CRT.CRT.GotoXY(4, 2);
			PABCSystem.PABCSystem.Write(new object[]{"Счёт:",score," Длина:",tail," Сло-ть:",difficulty," Карта:",level," Время:",time});
			{
				for (byte j = 1; j <= 24; j += 1)
				{{
						for (byte i = 1; i <= 24; i += 1)
						{
							if ((map[i][j] == 0) && (lastmap[i][j] != 0))
							{
								CRT.CRT.GotoXY(i * 2 + 2, j + 2);
								PABCSystem.PABCSystem.Write("  ");
								lastmap[i][j] = map[i][j];
							}
							if ((map[i][j] == 1) && (lastmap[i][j] != 1))
							{
								CRT.CRT.GotoXY(i * 2 + 2, j + 2);
								PABCSystem.PABCSystem.Write("██");
								lastmap[i][j] = map[i][j];
							}
							if ((map[i][j] == 2) && (lastmap[i][j] != 2))
							{
								// Food is drawn in colour 4, then the colour goes back to 0, the
								// text colour that RunGame sets.
								CRT.CRT.TextColor(4);
								CRT.CRT.GotoXY(i * 2 + 2, j + 2);
								PABCSystem.PABCSystem.Write("██");
								CRT.CRT.TextColor(0);
								lastmap[i][j] = map[i][j];
							}
							if ((map[i][j] == 3) && (lastmap[i][j] != 3))
							{
								// The head glyph follows direction; directions 1 and 2 share one
								// shape.
								if (direction == 1 || direction == 2)
								{
									CRT.CRT.GotoXY(i * 2 + 2, j + 2);
									PABCSystem.PABCSystem.Write("█▄");
									lastmap[i][j] = map[i][j];
								}
								if (direction == 3)
								{
									CRT.CRT.GotoXY(i * 2 + 2, j + 2);
									PABCSystem.PABCSystem.Write("▀█");
									lastmap[i][j] = map[i][j];
								}
								if (direction == 4)
								{
									CRT.CRT.GotoXY(i * 2 + 2, j + 2);
									PABCSystem.PABCSystem.Write("▄█");
									lastmap[i][j] = map[i][j];
								}
							}
						}
						
					}
				}
				
			}
			// Parks the cursor outside the field so it does not sit on a cell.
			CRT.CRT.GotoXY(2, 1);
		}
		/// <summary>
		/// Stamps the walls (value 1) of the chosen level into map; level 1 adds none. Each byte
		/// loop runs from 1 to its bound and breaks before incrementing, so i never steps past the
		/// bound. While time is 0 each step is rendered with a short pause to animate the drawing;
		/// when move calls it at ticks 15 and 20 the same walls are written again at once.
		/// </summary>
		public static void levelgen()
		{
			if (level == 2)
			{
				byte i = 1;
				if (i <= 24)
				{while (true)
				{
						map[12][i] = 1;
						// Column 13 fills from the bottom (25 - i: 24 down to 1) while column 12
						// fills from the top.
						map[13][25 - i] = 1;
						if (time == 0)
						{
							render();
							CRT.CRT.Delay(20);
						}
						if (i == 24) break;
						i += 1;
						
					}
				}
				
			}
			if (level == 3)
			{
				byte i = 1;
				if (i <= 24)
				{while (true)
				{
						map[12][i] = 1;
						map[13][i] = 1;
						map[i][12] = 1;
						map[i][13] = 1;
						if (time == 0)
						{
							render();
							CRT.CRT.Delay(20);
						}
						if (i == 24) break;
						i += 1;
						
					}
				}
				
			}
			if (level == 4)
			{
				byte i = 1;
				if (i <= 14)
				{while (true)
				{
						map[5][5 + i] = 1;
						map[19][5 + i] = 1;
						// For i in 1..6 the top edge of the box grows from both corners inward:
						// columns 5..10 and 19..14 of row 5, leaving columns 11..13 open.
						if (i < 7)
						{
							map[4 + i][5] = 1;
							map[20 - i][5] = 1;
						}
						// Bottom edge: row 19, columns 6..19.
						map[5 + i][19] = 1;
						if (time == 0)
						{
							render();
							CRT.CRT.Delay(20);
						}
						if (i == 14) break;
						i += 1;
						
					}
				}
				
			}
			if (level == 5)
			{
				byte i = 1;
				if (i <= 24)
				{while (true)
				{
						// Each step adds one cell to each of the four borders, so the ring closes
						// from four directions.
						map[1][i] = 1;
						map[24][25 - i] = 1;
						map[i][1] = 1;
						map[25 - i][24] = 1;
						if (time == 0)
						{
							render();
							CRT.CRT.Delay(20);
						}
						if (i == 24) break;
						i += 1;
						
					}
				}
				
			}
			if (level == 6)
			{
				byte i = 1;
				if (i <= 24)
				{while (true)
				{
						map[i][10] = 1;
						map[25 - i][15] = 1;
						if (time == 0)
						{
							render();
							CRT.CRT.Delay(20);
						}
						if (i == 24) break;
						i += 1;
						
					}
				}
				
				i = 1;
				if (i <= 10)
				{while (true)
				{
						map[2][i + 6] = 1;
						map[6][i + 7] = 1;
						map[10][10 - i + 9] = 1;
						map[14][i + 7] = 1;
						map[18][10 - i + 7] = 1;
						map[22][10 - i + 8] = 1;
						if (time == 0)
						{
							render();
							CRT.CRT.Delay(35);
						}
						if (i == 10) break;
						i += 1;
						
					}
				}
				
				// Clears single cells back to 0, leaving gaps in the rows and posts drawn above.
				map[3][15] = 0;
				map[16][10] = 0;
				map[6][13] = 0;
				map[10][11] = 0;
				map[18][11] = 0;
				map[18][11] = 0;
				map[2][12] = 0;
				map[22][14] = 0;
				map[14][13] = 0;
			}
		}
		/// <summary>
		/// Draws random cells in 1..24 on each axis until one is empty, then marks it as food and
		/// records it in eatx and eaty; it does not return until an empty cell is drawn.
		/// </summary>
		public static void eatgen()
		{
			bool t = false;
			do
			{
				byte rx = (byte)(PABCSystem.PABCSystem.Random(24) + 1);
				byte ry = (byte)(PABCSystem.PABCSystem.Random(24) + 1);
				if (map[rx][ry] == 0)
				{
					map[rx][ry] = 2;
					t = true;
					eaty = ry;
					eatx = rx;
				}
			} while (!(t == true));
		}
		/// <summary>
		/// Looks at the cell the head enters next; a 1 there, wall or body, ends the game. Reaching
		/// 48 segments also ends it, which RunGame reports as a win. nowallcheck runs first in
		/// move, so the head is in 1..24 and the index looked at stays in 0..25.
		/// </summary>
		public static void endcheck()
		{
			if (direction == 1 && (map[body[0][1]][body[1][1] - 1] == 1))
				game = false;
			if (direction == 2 && (map[body[0][1] + 1][body[1][1]] == 1))
				game = false;
			if (direction == 3 && (map[body[0][1]][body[1][1] + 1] == 1))
				game = false;
			if (direction == 4 && (map[body[0][1] - 1][body[1][1]] == 1))
				game = false;
			if (tail == 48)
				game = false;
		}
		/// <summary>
		/// If the next cell holds food, copies the last segment into slot tail + 1 and grows tail,
		/// so the shift in move keeps one more segment; score rises by 25 per difficulty level, 75
		/// at difficulty 3, and new food is placed.
		/// </summary>
		public static void eatcheck()
		{
			if (direction == 1)
				{
					if (map[body[0][1]][body[1][1] - 1] == 2)
					{
						body[0][tail + 1] = body[0][tail];
						body[1][tail + 1] = body[1][tail];
						tail += 1;
						score += 25 * difficulty;
						eatgen();
					}
				}
			if (direction == 2)
				{
					if (map[body[0][1] + 1][body[1][1]] == 2)
					{
						body[0][tail + 1] = body[0][tail];
						body[1][tail + 1] = body[1][tail];
						tail += 1;
						score += 25 * difficulty;
						eatgen();
					}
				}
			if (direction == 3)
				{
					if (map[body[0][1]][body[1][1] + 1] == 2)
					{
						body[0][tail + 1] = body[0][tail];
						body[1][tail + 1] = body[1][tail];
						tail += 1;
						score += 25 * difficulty;
						eatgen();
					}
				}
			if (direction == 4)
				{
					if (map[body[0][1] - 1][body[1][1]] == 2)
					{
						body[0][tail + 1] = body[0][tail];
						body[1][tail + 1] = body[1][tail];
						tail += 1;
						score += 25 * difficulty;
						eatgen();
					}
				}
		}
		/// <summary>
		/// Wraps any of segments 1..48 standing one cell outside the field to the opposite edge: 0
		/// becomes 24 and 25 becomes 1 on either axis.
		/// </summary>
		public static void nowallcheck()
		{
			{
				byte t = 1;
				if (t <= 48)
				{while (true)
				{
						if (body[0][t] == 0)
							body[0][t] = 24;
						if (body[0][t] == 25)
							body[0][t] = 1;
						if (body[1][t] == 0)
							body[1][t] = 24;
						if (body[1][t] == 25)
							body[1][t] = 1;
						if (t == 48) break;
						t += 1;
						
					}
				}
				
			}
		}
		/// <summary>
		/// Reads at most one key without blocking; Ц, Ы, Ф and В sit on the W, S, A and D keys in
		/// the Russian layout, so either layout steers. A turn is refused when it would reverse the
		/// current direction.
		/// </summary>
		public static void control()
		{
			Char c = ' ';
			if (CRT.CRT.KeyPressed())
				c = CRT.CRT.ReadKey();
			if (c == 'W' || c == 'Ц' || c == 'ц' || c == 'w')
			{
				if (direction != 3)
					direction = 1;
				
			}
			else if (c == 'S' || c == 'Ы' || c == 'ы' || c == 's')
			{
				if (direction != 1)
					direction = 3;
				
			}
			else if (c == 'A' || c == 'Ф' || c == 'ф' || c == 'a')
			{
				if (direction != 2)
					direction = 4;
				
			}
			else if (c == 'D' || c == 'В' || c == 'в' || c == 'd')
			{
				if (direction != 4)
					direction = 2;
				
			}
		}
		/// <summary>
		/// One game tick in a fixed order: wrap, collision check after a 15-tick grace period, wall
		/// re-stamp at ticks 15 and 20, food check, then the step itself.
		/// </summary>
		public static void move()
		{
			nowallcheck();
			if (time > 15)
				endcheck();
			if (time == 15 || time == 20)
				levelgen();
			eatcheck();
			if (direction == 1)
			{
				// The new head goes into slot 0; a head at y 1 moving up becomes 0, which
				// nowallcheck wraps on the next tick.
				body[1][0] = (byte)(body[1][1] - 1);
				body[0][0] = body[0][1];
			}
			if (direction == 2)
			{
				body[0][0] = (byte)(body[0][1] + 1);
				body[1][0] = body[1][1];
			}
			if (direction == 3)
			{
				body[1][0] = (byte)(body[1][1] + 1);
				body[0][0] = body[0][1];
			}
			if (direction == 4)
			{
				body[0][0] = (byte)(body[0][1] - 1);
				body[1][0] = body[1][1];
			}
			{
				// Shifts from the end downward so each slot takes its neighbour's old value before
				// that one is overwritten: with tail 2, slot 3 gets slot 2, slot 2 gets slot 1 and
				// slot 1 gets the new head.
				for (int j = tail + 1; j >= 1; j -= 1)
				{
					body[1][j] = body[1][j - 1];
					body[0][j] = body[0][j - 1];
					
				}
				
			}
			// Marks the new head 3, turns the former head into body (1) and clears the cell the
			// last segment just left.
			map[body[0][1]][body[1][1]] = 3;
			map[body[0][2]][body[1][2]] = 1;
			map[body[0][tail + 1]][body[1][tail + 1]] = 0;
			// Stamps the food back in case one of the writes above covered its cell.
			map[eatx][eaty] = 2;
		}
		public static void loadnames()
		{
			levelname[1] = "без границ";
			levelname[2] = "1/2";
			levelname[3] = "1/4";
			levelname[4] = "коробка";
			levelname[5] = "с границами";
			levelname[6] = "рельсы";
			level = 1;
		}
		/// <summary>
		/// Two blocking loops, each ended by Enter: W raises and S lowers the value, which wraps
		/// within 1..5 for difficulty and 1..6 for the map. A byte decremented from 1 becomes 0, so
		/// the &lt; 1 checks catch it; loadnames runs before the map loop because it fills the
		/// names and sets level to 1.
		/// </summary>
		public static void menu()
		{
			Char c = ' ';
			difficulty = 1;
			while (c != '\r')
			{
				CRT.CRT.GotoXY(2, 2);
				if (difficulty > 5)
					difficulty = 1;
				if (difficulty < 1)
					difficulty = 5;
				PABCSystem.PABCSystem.writeln("Выберите сложность: ", difficulty);
				c = CRT.CRT.ReadKey();
				if (c == 'W' || c == 'Ц' || c == 'ц' || c == 'w')
				{
					difficulty += 1;
					
				}
				else if (c == 'S' || c == 'Ы' || c == 'ы' || c == 's')
				{
					difficulty -= 1;
					
				}
				
			}
			loadnames();
			c = ' ';
			while (c != '\r')
			{
				CRT.CRT.GotoXY(2, 4);
				if (level > 6)
					level = 1;
				if (level < 1)
					level = 6;
				// The trailing spaces erase what is left of a longer name shown before.
				PABCSystem.PABCSystem.writeln(new object[]{"Выберите карту: ",levelname[level],"                        "});
				c = CRT.CRT.ReadKey();
				if (c == 'W' || c == 'Ц' || c == 'ц' || c == 'w')
				{
					level += 1;
					
				}
				else if (c == 'S' || c == 'Ы' || c == 'ы' || c == 's')
				{
					level -= 1;
					
				}
				
			}
			CRT.CRT.ClrScr();
		}
		public static void RunGame()
		{
			CRT.CRT.TextColor(0);
			CRT.CRT.TextBackground(15);
			snake.menu();
			CRT.CRT.GotoXY(1, 1);
			// Frame: two full rows at top and bottom and a three-character strip on each side, the
			// right one at column 52, just past the last cell column 51.
			PABCSystem.PABCSystem.writeln("▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒");
			PABCSystem.PABCSystem.writeln("▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒");
			DecorRow = 1;
			if (DecorRow <= 24)
			{while (true)
				{
					PABCSystem.PABCSystem.writeln("▒▒▒");
					CRT.CRT.GotoXY(52, DecorRow + 2);
					PABCSystem.PABCSystem.writeln("▒▒▒");
					if (DecorRow == 24) break;
					DecorRow += 1;
					
				}
			}
			
			PABCSystem.PABCSystem.writeln("▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒");
			PABCSystem.PABCSystem.writeln("▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒▒");
			game = true;
			// With time still 0, the walls are drawn animated.
			snake.levelgen();
			// Start position and direction are random; with tail 2 the second segment keeps
			// coordinates 0,0 until the first shift fills it.
			direction = (byte)(PABCSystem.PABCSystem.Random(4) + 1);
			body[0][1] = (byte)(PABCSystem.PABCSystem.Random(24) + 1);
			body[1][1] = (byte)(PABCSystem.PABCSystem.Random(24) + 1);
			snake.eatgen();
			tail = 2;
			snake.render();
			do
			{
				time += 1;
				// Adds a point when time mod 6 equals difficulty, once every six ticks.
				if (time % 6 - difficulty == 0)
					score += 1;
				// Delay in milliseconds: the first nine ticks also wait 50*(8 - difficulty); the
				// main wait 25*(8 - difficulty) shrinks by 1 every 100 ticks up to tick 2500 and
				// then stays 50 below the base, so at difficulty 3, tick 1000 waits 125 - 10 =
				// 115.
				if (time < 10)
					CRT.CRT.Delay(50 * (8 - difficulty));
				if (time < 2500)
					CRT.CRT.Delay(25 * (8 - difficulty) - time / 100);
				else
					CRT.CRT.Delay(25 * (8 - difficulty) - 50);
				snake.control();
				snake.move();
				snake.render();
			} while (!(game == false));
			// On a loss the head cell is set to 2, so the final render shows it in the food
			// colour.
			if (tail < 48)
				map[body[0][1]][body[1][1]] = 2;
			snake.render();
			CRT.CRT.GotoXY(4, 1);
			if (tail > 47)
				PABCSystem.PABCSystem.writeln("Вы победили!");
			else
				PABCSystem.PABCSystem.writeln("Вы проиграли!");
			CRT.CRT.Delay(2500);
			CRT.CRT.GotoXY(4, 27);
		}
		/// <summary>
		/// The flag makes this run only once: it marks the program as a console application, sets
		/// the ru locale and initialises the runtime and CRT libraries before the menus use them.
		/// </summary>
		public static void InitializeConsole()
		{
			if (!ConsoleInitialized)
			{
				ConsoleInitialized = true;
				PABCSystem.PABCSystem.IsConsoleApplication = true;
				PABCSystem.PABCSystem.__CONFIG__.Add("locale", (object)"ru");
				PABCSystem.PABCSystem.__CONFIG__.Add("full_locale", (object)"ru-RU");
				PABCSystem_implementation______.PABCSystem_implementation______.__Init__();
				PABCExtensions_implementation______.PABCExtensions_implementation______.__Init__();
				CRT_implementation______.CRT_implementation______.__Init__();
			}
		}
		public static void CreateGameObjects()
		{
			if (map == null)
				map = new LevelMap();
			if (lastmap == null)
				lastmap = new RenderedMap();
			if (body == null)
				body = new SnakeBody();
			// The cast to object compares references; LevelNames overloads == to read both arrays,
			// which would fail on a null operand.
			if ((object)levelname == null)
				levelname = new LevelNames();
		}
		/// <summary>
		/// Order matters: runtime setup first, then the containers the game code indexes, then the
		/// game.
		/// </summary>
		public static void Main()
		{
			InitializeConsole();
			CreateGameObjects();
			RunGame();
		}
	};
	#endregion
}
