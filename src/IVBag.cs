/*
 * Pairs a sprite with a red collision rectangle that is set as the sprite's collision, and carries
 * a health restoration amount given at construction. ScaleX and ScaleY resize both the sprite and
 * the rectangle, while X, Y and Visible touch only the sprite. Destroy removes both from their
 * managers.
 */
using FlatRedBall;
using FlatRedBall.Graphics;
using FlatRedBall.Math.Geometry;

namespace InnerDemons {
	public class IVBag :PositionedObject
	{
		//IV Bag
		private Sprite ivbag;
		private AxisAlignedRectangle mCollision;
		private int healthpoints;
		
		#region Properties
		public float X {
			get { return ivbag.X;}
			set { ivbag.X = value;}
		}
		public float Y {
			get { return ivbag.Y;}
			set { ivbag.Y = value;}
		}
		public float ScaleX {
			get { return ivbag.ScaleX;}
			set { ivbag.ScaleX = value; mCollision.ScaleX = value;}
		}

		public float ScaleY {
			get {return ivbag.ScaleY;}
			set { ivbag.ScaleY = value; mCollision.ScaleY = value;}
		}
		public bool Visible {
			get {return ivbag.Visible;}
			set {ivbag.Visible = value;}
		}
		public bool CollisionVisible {
			get {return mCollision.Visible;}
			set {mCollision.Visible = value;}
		}
		public AxisAlignedRectangle IVBagCollision
		{
			get
			{
				return mCollision;
			}
		}

		/// <summary>
		/// Returns the hp passed to the constructor unchanged; nothing in this class applies it.
		/// </summary>
		public int HealthRestorationPercentage
		{
			get {return healthpoints;}
		}
		
		#endregion

		public IVBag (string bagtype, int hp)
		{
			ivbag = SpriteManager.AddSprite(bagtype);
			mCollision = ShapeManager.AddAxisAlignedRectangle();
			ivbag.SetCollision(mCollision);
			mCollision.Color = Microsoft.Xna.Framework.Graphics.Color.Red;
			healthpoints = hp;
			// The rectangle starts hidden; CollisionVisible can show it in red when checking hit
			// areas.
			mCollision.Visible = false;
		}

		public void Destroy() {
			SpriteManager.RemoveSprite(ivbag);
			ShapeManager.Remove(mCollision);
		}
	}
}
