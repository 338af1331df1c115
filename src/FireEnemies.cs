using System;
using FlatRedBall.Math;
using FlatRedBall.Math.Geometry;
using FlatRedBall.Graphics.Animation;
using FlatRedBall;
using FlatRedBall.Input;
using FlatRedBall.Instructions;


namespace InnerDemons
{
    /// <summary>
    /// Keeps one sprite and one collision box per placement box, paired by index across enemyList
    /// and mCollisions.
    /// </summary>
    public class FireEnemies
    {

/////////////Enemy Instantiation//////////
        PositionedObjectList<FlatRedBall.Sprite> enemyList = new PositionedObjectList<Sprite>();   
        /// <summary>
        /// Both lists must stay the same length and order, because every lookup maps an index in
        /// one list to the other.
        /// </summary>
        PositionedObjectList<AxisAlignedRectangle> mCollisions = new PositionedObjectList<AxisAlignedRectangle>();

        public FireEnemies(ShapeCollection enemyPlacement, AnimationChainList aclType1, 
            AnimationChainList aclType2, float xscalebot, float yscalebot, float xscalebox, float yscalebox)
        {
            int maxNumEnemies = enemyPlacement.AxisAlignedRectangles.Count;
            // Alternates animation sets, so placement boxes 0, 2, 4 get aclType1 and 1, 3, 5 get
            // aclType2.
            bool Type1Enemy = true;
            enemyList = new PositionedObjectList<Sprite>(maxNumEnemies);
            mCollisions = new PositionedObjectList<AxisAlignedRectangle>(maxNumEnemies);

            for (int i = 0; i < maxNumEnemies; i++)
            {
                if (Type1Enemy)
                {
                    enemyList.Add(SpriteManager.AddSprite(aclType1));
                }
                else
                {
                    enemyList.Add(SpriteManager.AddSprite(aclType2));
                }
                //Add collisions to the axisrectangles
                mCollisions.Add(ShapeManager.AddAxisAlignedRectangle());

                //Set the position of the enemies to match
                //the position of the axisrectangles.
                enemyList[i].X = enemyPlacement.AxisAlignedRectangles[i].X;
                enemyList[i].Y = enemyPlacement.AxisAlignedRectangles[i].Y;
                enemyList[i].ScaleX = xscalebot;
                enemyList[i].ScaleY = yscalebot;
                enemyList[i].Animate = true;
                //Set the collisions for my enemies
                enemyList[i].SetCollision(mCollisions[i]);
                //Set the scale for my collisions
                mCollisions[i].ScaleX = xscalebox;
                mCollisions[i].ScaleY = yscalebox;
                // Flipped last so the next enemy takes the other animation set.
                Type1Enemy = !Type1Enemy;
            }
        }

        public PositionedObjectList<AxisAlignedRectangle> EnemyCollisions
        {
            get { return mCollisions; }
        }

        public PositionedObjectList<Sprite> EnemyList
        {
            get { return enemyList; }
        }

        public bool SetCollisionVisible
        {
            set
            {
                foreach (AxisAlignedRectangle rect in mCollisions)
                {
                    rect.Visible = value;
                }
            }
        }

        public void SetEnemyToKill(AxisAlignedRectangle rect)
        {
            // If rect is not in the list, IndexOf returns -1 and the indexer throws.
            int index = mCollisions.IndexOf(rect);
            // Only hides the enemy; it stays in both lists until KillEnemy removes it.
            enemyList[index].Visible = false;
            mCollisions[index].Visible = false;
        }

        public void KillEnemy(Sprite bot)
        {
            // Removes at the same index from both lists so the pairing stays aligned.
            int index = enemyList.IndexOf(bot);
            AxisAlignedRectangle collision = mCollisions[index];
            enemyList.RemoveAt(index);
            mCollisions.RemoveAt(index);
            ShapeManager.Remove(collision);
        }


        //Enemy1's Movement-Hit by fireball
        #region "Enemy1's Movement-Hit by fireball"
        public void UpdateEnemyMovement(Sprite enemy)
        {
            float negativeVelo = -3;
            float positiveVelo = 3;

            // All times are offsets from the moment of the hit, so the schedule runs from 0 to 3.6
            // seconds.
            enemy.Instructions.Add (new Instruction<Sprite, float>(enemy, "XVelocity", negativeVelo, TimeManager.CurrentTime));
                //movement down into fire.
            // Moves left at 3 units per second for 1.2 seconds, 3.6 units in all.
            enemy.Instructions.Add (new Instruction<Sprite, float> (enemy, "XVelocity", 0f, TimeManager.CurrentTime + 1.2f));
                //end of down movement time.
            enemy.Instructions.Add (new Instruction<Sprite, float> (enemy, "YVelocity", 0f, TimeManager.CurrentTime + 1.8f));
                //end of down movement time, begin flip animation.
            // Swaps to chain 0 at 1.8 seconds, while the sprite stands still before it returns.
            enemy.Instructions.Add (new MethodInstruction<FireEnemies>(this, "SetAnimationChain0", new object[] { enemy}, TimeManager.CurrentTime + 1.8f));
                //Calls updated animation
            enemy.Instructions.Add (new Instruction<Sprite, float>(enemy, "XVelocity", positiveVelo, TimeManager.CurrentTime + 1.8f));
                 //Movement upward out of the fire.
            // Moves right at 3 for 1.17 seconds, about 3.5 units, so the sprite stops close to its
            // start.
            enemy.Instructions.Add (new Instruction<Sprite, float> (enemy, "XVelocity", 0f, TimeManager.CurrentTime + 2.97f));
                //end of movement upwards
            enemy.Instructions.Add (new Instruction<Sprite, float> (enemy, "YVelocity", 0f, TimeManager.CurrentTime + 3.6f));
                //end of movement time, begin flip animation
            enemy.Instructions.Add (new MethodInstruction<FireEnemies> (this, "SetAnimationChain1", new object[] { enemy }, TimeManager.CurrentTime + 3.6f));
            //Calls updated animation

        }

        public void SetAnimationChain0(Sprite enemy)
        {
            // Requires the sprite's chain list to have at least two entries.
            enemy.SetAnimationChain(enemy.AnimationChains[0]);
        }

        public void SetAnimationChain1(Sprite enemy)
        {
            enemy.SetAnimationChain(enemy.AnimationChains[1]);
        }
        #endregion
/////////////////////////////////////////////////

/////////////Destroy Enemies///////////
        public void DestroyAll()
        {
            // Removes the sprites and the collision boxes from the managers before clearing, so none
            // stay on screen.
            SpriteManager.RemoveSpriteList(enemyList);
            for (int i = mCollisions.Count - 1; i >= 0; i--)
            {
                ShapeManager.Remove(mCollisions[i]);
            }
            enemyList.Clear();
            mCollisions.Clear();
        }


    }
}
