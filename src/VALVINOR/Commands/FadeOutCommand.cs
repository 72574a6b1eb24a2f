using System.Collections;
using UnityEngine;

namespace VALVINOR.Commands
{
	/// <summary>
	/// Simply fades out the alpha value of a sprite renderer over time
	/// </summary>
	public class FadeOutCommand : CoroutineCommand
	{
		public FadeOutCommand (SpriteRenderer r, float seconds)
		{
			_spriteRenderer = r;
			_totalSeconds = seconds;

		}
		
		public override IEnumerator Coroutine()
		{
			Color color = _spriteRenderer.color;
			float totalTime = 0;

			color.a = 1;
			while(color.a >= 0.01)
			{
				// For example, with 2 seconds and 0.5 seconds elapsed, alpha is 0.75. The loop
				// stops once alpha falls below 0.01, not at exactly 0.
				color.a = Mathf.Lerp(1,0,Mathf.Min(totalTime/_totalSeconds, 1));
				_spriteRenderer.color = color;
				totalTime += Time.deltaTime;
				yield return null;
			}
			Complete();
		}

		private SpriteRenderer _spriteRenderer;
		private float _totalSeconds;
	}
}
