using System;
using UnityEngine;
using VALVINOR.Commands;

namespace VALVINOR.Example
{
	/// <summary>
	/// Plays the host's part: builds one sequence of commands, executes it and plays frames of
	/// the engine stand-in until the sequence completes
	/// </summary>
	public class Program
	{
		public static void Main ()
		{
			GameObject hero = new GameObject("Hero");
			SpriteRenderer sprite = hero.AddComponent<SpriteRenderer>();
			Animation animation = hero.AddComponent<Animation>();
			animation.AddClip("Wave", 0.5f);

			SerialCommand sequence = new SerialCommand(
				new SetPosCommand(hero, new Vector3(-5, 0, 0)),
				new ParallelCommand(
					new MoveToCommand(hero, new Vector3(0, 0, 0), 1),
					new ScaleToCommand(hero, new Vector3(2, 2, 2), 1),
					new FadeInCommand(sprite, 1)),
				new RepeatCommand(new PlayAnimationCommand(animation, "Wave"), 2),
				new WaitCommand(0.5f),
				new SetColorCommand(sprite, new Color(1, 0, 0, 1)),
				new MoveFromCommand(hero, new Vector3(0, 3, 0), 0.5f),
				new FadeOutCommand(sprite, 0.5f),
				new LoadSceneCommand("Level2"));

			bool done = false;
			// Subscribe before Execute: a sequence that finished inside Execute would raise
			// OnComplete with no handler attached, and the loop below would then never end.
			sequence.OnComplete += delegate { done = true; };
			sequence.Execute();

			int frames = 0;
			while(!done)
			{
				// Each frame adds 0.05 s to Time.time and resumes the coroutines that are due by
				// then.
				Time.Frame(FrameSeconds);
				frames++;
			}

			Console.WriteLine("position: " + hero.transform.position);
			Console.WriteLine("scale:    " + hero.transform.localScale);
			Console.WriteLine("colour:   " + sprite.color);
			Console.WriteLine("scene:    " + Application.loadedLevelName);
			Console.WriteLine("time:     " + frames + " frames of " + FrameSeconds + " s = " + frames * FrameSeconds + " s");
		}

		private const float FrameSeconds = 0.05f;
	}
}
