using UnityEngine;
using VALVINOR.Commands;
using Xunit;

namespace VALVINOR.Commands.Tests
{
	/// <summary>
	/// The engine stand-in's time and coroutines are static: xunit runs the tests of one class one
	/// after another, so they all stay in this class.
	/// </summary>
	public class CommandTests
	{
		public CommandTests ()
		{
			// Each test starts inside a frame of Step seconds, as a game's Update would.
			Time.Frame(Step);
		}

		// What each command does, one test each.

		[Fact]
		public void SetPosPlacesTheObjectAtOnce ()
		{
			GameObject o = new GameObject("o");
			// Index 0 already being true means the command completed within Execute, before any
			// frame was played.
			Assert.True(Execute(new SetPosCommand(o, new Vector3(1, 2, 3)))[0]);
			Assert.Equal(new Vector3(1, 2, 3), o.transform.position);
		}

		[Fact]
		public void MoveToIsAQuarterOfTheWayAtAQuarterOfItsTime ()
		{
			GameObject o = new GameObject("o");
			// With 0.25 s frames, 1 s is four frames, so one frame covers a quarter of the 4 units
			// and x is 1.
			bool[] done = Execute(new MoveToCommand(o, new Vector3(4, 0, 0), 1));
			Frames(1);
			Assert.Equal(new Vector3(1, 0, 0), o.transform.position);
			Frames(2);
			Assert.False(done[0]);
			Frames(1);
			Assert.True(done[0]);
			Assert.Equal(new Vector3(4, 0, 0), o.transform.position);
		}

		[Fact]
		public void MoveFromJumpsToItsStartAndSlidesBack ()
		{
			GameObject o = new GameObject("o");
			Execute(new MoveFromCommand(o, new Vector3(4, 0, 0), 1));
			// The given start point is applied at once, and the object then slides back to the
			// zero position it had.
			Assert.Equal(new Vector3(4, 0, 0), o.transform.position);
			Frames(2);
			Assert.Equal(new Vector3(2, 0, 0), o.transform.position);
			Frames(2);
			Assert.Equal(Vector3.zero, o.transform.position);
		}

		[Fact]
		public void ScaleToIsHalfwayAtHalfItsTime ()
		{
			GameObject o = new GameObject("o");
			Execute(new ScaleToCommand(o, new Vector3(2, 2, 2), 1));
			Frames(2);
			// Two frames are half of 1 s, so the scale is halfway from the default 1 to 2: 1.5.
			Assert.Equal(new Vector3(1.5f, 1.5f, 1.5f), o.transform.localScale);
			Frames(2);
			Assert.Equal(new Vector3(2, 2, 2), o.transform.localScale);
		}

		[Fact]
		public void FadeInStartsFromZeroAndCompletesAtOne ()
		{
			SpriteRenderer r = new GameObject("o").AddComponent<SpriteRenderer>();
			bool[] done = Execute(new FadeInCommand(r, 1));
			Assert.Equal(0, r.color.a);
			Frames(2);
			Assert.Equal(0.5f, r.color.a);
			// Three more frames run to 1.25 s, past the fade's end, and alpha stays at 1.
			Frames(3);
			Assert.Equal(1, r.color.a);
			Assert.True(done[0]);
		}

		[Fact]
		public void FadeOutOfTwoSecondsIsAtThreeQuartersAfterHalfASecond ()
		{
			SpriteRenderer r = new GameObject("o").AddComponent<SpriteRenderer>();
			Execute(new FadeOutCommand(r, 2));
			Frames(2);
			// Half a second is a quarter of 2 s, so alpha falls from 1 to 0.75.
			Assert.Equal(0.75f, r.color.a);
		}

		[Fact]
		public void SetColorSetsTheColourAtOnce ()
		{
			SpriteRenderer r = new GameObject("o").AddComponent<SpriteRenderer>();
			Assert.True(Execute(new SetColorCommand(r, new Color(1, 0, 0, 0.5f)))[0]);
			Assert.Equal(new Color(1, 0, 0, 0.5f), r.color);
		}

		[Fact]
		public void DestroyObjectLeavesTheObjectEqualToNull ()
		{
			GameObject o = new GameObject("o");
			Assert.True(Execute(new DestroyObjectCommand(o))[0]);
			Assert.True(o == null);
		}

		[Fact]
		public void LoadSceneLoadsTheLevelAndCompletesInTheSameFrame ()
		{
			Assert.True(Execute(new LoadSceneCommand("Level2"))[0]);
			Assert.Equal("Level2", Application.loadedLevelName);
		}

		[Fact]
		public void PlayAnimationCompletesOnceItsClipHasRunOut ()
		{
			Animation anim = new GameObject("o").AddComponent<Animation>();
			anim.AddClip("walk", 1);
			AssertCompletesAfterFrames(new PlayAnimationCommand(anim, "walk"), 4);
		}

		[Fact]
		public void WaitCompletesOnceItsSecondsHavePassed ()
		{
			AssertCompletesAfterFrames(new WaitCommand(1), 4);
		}

		[Fact]
		public void SerialRunsItsCommandsInOrder ()
		{
			GameObject o = new GameObject("o");
			Execute(new SerialCommand(new MoveToCommand(o, new Vector3(4, 0, 0), 1), new SetPosCommand(o, new Vector3(9, 9, 9))));
			Frames(3);
			// The move takes four frames, and the SetPos runs only in the frame the move
			// completes.
			Assert.Equal(new Vector3(3, 0, 0), o.transform.position);
			Frames(1);
			Assert.Equal(new Vector3(9, 9, 9), o.transform.position);
		}

		[Fact]
		public void ParallelCompletesWhenItsLastCommandDoes ()
		{
			// The 0.25 s wait ends in the first frame, and the parallel waits for the 1 s one,
			// four frames.
			AssertCompletesAfterFrames(new ParallelCommand(new WaitCommand(1), new WaitCommand(0.25f)), 4);
		}

		[Fact]
		public void RepeatRunsItsCommandTheGivenTimes ()
		{
			// Three runs of 0.5 s are 1.5 s, six frames.
			AssertCompletesAfterFrames(new RepeatCommand(new WaitCommand(0.5f), 3), 6);
		}

		// The branches and error paths that the commands rest on.

		[Fact]
		public void SerialAndParallelWithNoCommandsCompleteAtOnce ()
		{
			Assert.True(Execute(new SerialCommand())[0]);
			Assert.True(Execute(new ParallelCommand())[0]);
		}

		[Fact]
		public void DestroyingAnObjectAlreadyDestroyedStillCompletes ()
		{
			GameObject o = new GameObject("o");
			GameObject.Destroy(o);
			Assert.True(Execute(new DestroyObjectCommand(o))[0]);
		}

		[Fact]
		public void PlayAnimationOfANameTheAnimationLacksCompletesAtOnce ()
		{
			Assert.True(Execute(new PlayAnimationCommand(new GameObject("o").AddComponent<Animation>(), "walk"))[0]);
		}

		[Fact]
		public void RepeatNestedInAnotherRunsItsCommandTimesTimes ()
		{
			// 2 × 2 runs of 0.25 s are 1 s, four frames.
			AssertCompletesAfterFrames(new RepeatCommand(new RepeatCommand(new WaitCommand(0.25f), 2), 2), 4);
		}

		[Fact]
		public void RepeatOfZeroTimesCompletesAfterOneRun ()
		{
			// Zero repeats still runs the wait once: one frame of 0.25 s.
			AssertCompletesAfterFrames(new RepeatCommand(new WaitCommand(0.25f), 0), 1);
		}

		private static bool[] Execute (Command c)
		{
			// An array, so the handler's write is seen by the caller after this method has
			// returned.
			bool[] done = new bool[1];
			c.OnComplete += delegate { done[0] = true; };
			c.Execute();
			return done;
		}

		private static void Frames (int count)
		{
			for(int i = 0; i < count; i++)
			{
				Time.Frame(Step);
			}
		}

		/// <summary>
		/// frames must be at least 1; with 1 the first Frames call plays nothing, and the check
		/// runs right after Execute.
		/// </summary>
		private static void AssertCompletesAfterFrames (Command c, int frames)
		{
			bool[] done = Execute(c);
			Frames(frames - 1);
			Assert.False(done[0]);
			Frames(1);
			Assert.True(done[0]);
		}

		/// <summary>
		/// 0.25 is exact in binary, so times summed from these frames stay exact and floats compare
		/// with Equal.
		/// </summary>
		private const float Step = 0.25f;
	}
}
