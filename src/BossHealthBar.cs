/*
 * Draws a boss health bar from three sprites (background, health and a cover) that move, scale and
 * show together. currentHealth counts health lost from MaxHealth. The Y setter and AdjustHealth
 * both slide the health sprite to match it, and Destroy removes all three sprites.
 */
using System;
using FlatRedBall;

namespace InnerDemons
{
	public class BossHealthBar : PositionedObject
	{
		private const float MaxHealth = 120;
		private const float MinHealth = 0;

		private Sprite gHealthBar;
		private Sprite rHealthBar;
		private Sprite bHealthBar;

		private float currentHealth;

		public BossHealthBar (string health, string background, string hide, float yScale)
		{
			rHealthBar = SpriteManager.AddSprite(background);
			gHealthBar = SpriteManager.AddSprite(health);
			bHealthBar = SpriteManager.AddSprite(hide);
			gHealthBar.ScaleY = yScale;
			rHealthBar.ScaleY = yScale;
			bHealthBar.ScaleY = yScale + 1.0f;
			bHealthBar.Y += (yScale * 2)+0.1f;
			currentHealth = 0;
		}

		public float Y
		{
			get {
				return rHealthBar.Y;
			}
			set {
				rHealthBar.Y = value;
				bHealthBar.Y = value + (rHealthBar.ScaleY * 2 + 1.0f);
				// The health sprite sits at the cover's Y when currentHealth is 0 and slides
				// toward the background's Y as it rises. For example, with background Y 0, ScaleY
				// 5 and currentHealth 60, the cover Y is 11 and the health Y is 11 - 11*0.5 = 5.5.
				gHealthBar.Y = -1 * ((bHealthBar.Y - rHealthBar.Y) * (currentHealth/MaxHealth)) + bHealthBar.Y;
			}
		}

		public float X
		{
			get 
			{
				return rHealthBar.X;
			}
			set
			{
				gHealthBar.X = value;
				rHealthBar.X = value;
				bHealthBar.X = value;
		    }
		}

		public bool Visible
		{
		    get
 		    {
		        return gHealthBar.Visible;
		    }
		    set
		    {
		        rHealthBar.Visible = value;
				gHealthBar.Visible = value;
				bHealthBar.Visible = value;
		    }
		}

		public float ScaleX
		{

			get
			{
				return rHealthBar.ScaleX;
			}

			set
			{
				rHealthBar.ScaleX = value;
				gHealthBar.ScaleX = value;
				bHealthBar.ScaleX = value;
			}
		}

		public Int32 GetMaxHealth()
		{
			return (int)MaxHealth;
		}

		public Int32 GetMinHealth()
		{
			return (int)MinHealth;
		}

		public Int32 GetHealth()
		{
			// Because currentHealth is health lost, 0 reports the full 120 and 120 reports 0.
			return (int)(MaxHealth - currentHealth);
		}

		public void AdjustHealth(float health) {

			// Clamps the result to 0..MaxHealth: 110 plus 20 gives 120, and 10 minus 30 falls to
			// the else branch and gives 0.
			if(health > 0 && (currentHealth + health > MaxHealth)) {
				currentHealth = MaxHealth;
			}
			else if(currentHealth + health <= MaxHealth 
				&& currentHealth + health >= 0) {
				currentHealth += health;
			}
			else {
				currentHealth = 0;
			}
			gHealthBar.Y = -1 * ((bHealthBar.Y - rHealthBar.Y) * (currentHealth/MaxHealth)) + bHealthBar.Y;

		}

		public void Destroy() {

			SpriteManager.RemoveSprite(gHealthBar);
			SpriteManager.RemoveSprite(rHealthBar);
			SpriteManager.RemoveSprite(bHealthBar);
		}
	}
}
