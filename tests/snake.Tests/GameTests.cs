/*
 * Tests drive the snake game through its static fields and methods. Start resets those fields,
 * rebuilds the game objects and swaps the console's input for a string of keys and its output for
 * a StringWriter, so a test can type keys and read back what was drawn. Place puts a two-cell
 * snake straight into body and map. Each test then calls one step, or Main for a whole game, and
 * checks the fields or the screen text.
 */
using System;
using System.IO;
using Xunit;
using S = snake.snake;

// The game's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace snake.Tests
{
	public class GameTests
	{
		/// <summary>
		/// Fresh game state as at the program's start; keys come from `keys` and the returned writer
		/// gets the screen.
		/// </summary>
		static StringWriter Start(string keys)
		{
			S.map = null;
			S.lastmap = null;
			S.body = null;
			S.levelname = null;
			S.CreateGameObjects();
			S.time = S.score = 0;
			S.tail = S.direction = S.level = S.difficulty = S.eatx = S.eaty = 0;
			S.game = true;
			Console.SetIn(new StringReader(keys));
			StringWriter screen = new StringWriter();
			Console.SetOut(screen);
			return screen;
		}
		/// <summary>
		/// A snake of length 2 heading in `direction`, its head at (x, y) as the last move left it
		/// (slots 0 and 1) and its neck at (nx, ny).
		/// </summary>
		static void Place(byte direction, byte x, byte y, byte nx, byte ny)
		{
			S.direction = direction;
			S.tail = 2;
			S.body[0][0] = S.body[0][1] = x;
			S.body[1][0] = S.body[1][1] = y;
			S.body[0][2] = nx;
			S.body[1][2] = ny;
			S.map[x][y] = 3;
			S.map[nx][ny] = 1;
		}

		[Fact]
		public void GameWithoutSteeringIsLostOnTheWalledMap()
		{
			// These keys leave difficulty 5 and map 5 chosen, as the assertions read back; the
			// game then gets no more keys, so it ends in a loss.
			StringWriter screen = Start("wwww\rss\r");
			S.Main();
			string text = screen.ToString();
			Assert.Contains("Выберите сложность: 5", text);
			Assert.Contains("Выберите карту: с границами", text);
			Assert.Contains("Сло-ть:5 Карта:5", text);
			Assert.EndsWith("Вы проиграли!" + Environment.NewLine, text);
		}

		[Fact]
		public void MenuWrapsItsChoicesAndTakesBothLayouts()
		{
			// Upper-case and Russian-layout letters count as the same keys; the menu text shows
			// the prompt reaching 5 and the map name passing through other choices before both
			// values settle on 2.
			StringWriter screen = Start("SцxW\rыЦw\r");
			S.menu();
			Assert.Equal(2, S.difficulty);
			Assert.Equal(2, S.level);
			string text = screen.ToString();
			Assert.Contains("Выберите сложность: 5", text);
			Assert.Contains("Выберите карту: рельсы", text);
			Assert.Contains("Выберите карту: 1/2", text);
		}

		[Theory]
		[InlineData(1, 1, 1, 0)]
		[InlineData(1, 12, 12, 0)]
		[InlineData(2, 12, 1, 1)]
		[InlineData(2, 13, 24, 1)]
		[InlineData(2, 11, 5, 0)]
		[InlineData(3, 5, 13, 1)]
		[InlineData(3, 5, 5, 0)]
		[InlineData(4, 14, 5, 1)]
		[InlineData(4, 12, 5, 0)]
		[InlineData(4, 5, 19, 1)]
		[InlineData(5, 24, 1, 1)]
		[InlineData(5, 2, 2, 0)]
		[InlineData(6, 15, 10, 1)]
		[InlineData(6, 16, 10, 0)]
		[InlineData(6, 2, 12, 0)]
		public void LevelgenLaysTheWallsOfEachMap(byte level, int x, int y, byte cell)
		{
			Start("");
			S.level = level;
			S.time = 1;
			S.levelgen();
			Assert.Equal(cell, S.map[x][y]);
		}

		[Fact]
		public void ControlTurnsButNotStraightBack()
		{
			// 'a' would reverse direction 2 and is ignored; 'Ц' then sets 1, and the third call
			// finds no key left and keeps 1.
			Start("aЦ");
			S.direction = 2;
			S.control();
			Assert.Equal(2, S.direction);
			S.control();
			Assert.Equal(1, S.direction);
			S.control();
			Assert.Equal(1, S.direction);
		}

		[Fact]
		public void MoveShiftsTheBodyAndWrapsAtTheEdge()
		{
			Start("");
			S.time = 1;
			// Direction 2 takes the head from column 24 to 25 and clears the old neck at 23; the
			// next move wraps the head to column 2, with the neck at 1.
			Place(2, 24, 5, 23, 5);
			S.move();
			Assert.Equal(3, S.map[25][5]);
			Assert.Equal(1, S.map[24][5]);
			Assert.Equal(0, S.map[23][5]);
			S.move();
			Assert.Equal(3, S.map[2][5]);
			Assert.Equal(1, S.map[1][5]);
		}

		[Fact]
		public void EatingGrowsScoresAndPutsNewFoodOnAnEmptyCell()
		{
			Start("");
			S.time = 1;
			S.difficulty = 3;
			Place(2, 5, 5, 4, 5);
			S.map[6][5] = 2;
			S.move();
			Assert.Equal(3, S.tail);
			Assert.Equal(75, S.score);
			Assert.False(S.eatx == 6 && S.eaty == 5);
			Assert.Equal(2, S.map[S.eatx][S.eaty]);
		}

		[Fact]
		public void WallAheadEndsTheGameOnlyAfterTick15()
		{
			Start("");
			Place(2, 5, 5, 4, 5);
			S.map[6][5] = 1;
			// A wall ahead at tick 15 leaves the game running; the same setup at tick 16 ends it.
			S.time = 15;
			S.move();
			Assert.True(S.game);
			Place(2, 5, 6, 4, 6);
			S.map[6][6] = 1;
			S.time = 16;
			S.move();
			Assert.False(S.game);
		}

		[Fact]
		public void Length48EndsTheGame()
		{
			Start("");
			S.tail = 48;
			S.endcheck();
			Assert.False(S.game);
		}

		[Fact]
		public void MovingDownAfterAWrapLooksBelowTheHead()
		{
			Start("");
			S.time = 30;
			// The head at column 0 is where a wrap leaves it; moving down looks at column 24, one
			// row lower, so a wall there ends the game and food there grows the snake.
			Place(3, 0, 5, 1, 5);
			S.map[24][6] = 1;
			S.move();
			Assert.False(S.game);
			Start("");
			S.time = 30;
			Place(3, 0, 5, 1, 5);
			S.map[24][6] = 2;
			S.move();
			Assert.Equal(3, S.tail);
		}

		[Fact]
		public void RenderDrawsOnlyTheCellsThatChanged()
		{
			StringWriter screen = Start("");
			S.score = 7;
			S.tail = 2;
			S.difficulty = 3;
			S.level = 6;
			S.time = 9;
			S.direction = 2;
			S.map[1][1] = 1;
			S.map[2][1] = 3;
			S.map[3][1] = 2;
			S.render();
			// The status line is written on every render, followed by the changed cells; after
			// only [1][1] is cleared, the second render draws that one cell as two spaces.
			Assert.Equal("Счёт:7 Длина:2 Сло-ть:3 Карта:6 Время:9███▄██", screen.ToString());
			screen.GetStringBuilder().Clear();
			S.map[1][1] = 0;
			S.render();
			Assert.Equal("Счёт:7 Длина:2 Сло-ть:3 Карта:6 Время:9  ", screen.ToString());
		}
	}
}
