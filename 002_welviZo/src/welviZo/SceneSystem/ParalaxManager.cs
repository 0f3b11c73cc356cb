/*
 * Manages a named set of parallax layers. It loads, updates and draws each layer in turn. Draw
 * gives every layer its own sprite batch, using a camera view matrix built from that layer's
 * Paralax factor. After each layer it restarts the batch with the camera's normal transform.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using System.Xml.Serialization;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using welviZo;

namespace welviZo.SceneSystem
{
    public class ParalaxManager : Node
    {
        /// <summary>
        /// Update, LoadContent and Draw visit the layers in the dictionary's enumeration order,
        /// which Dictionary does not guarantee.
        /// </summary>
        public Dictionary<string, ParalaxLayer> Layers = new Dictionary<string, ParalaxLayer>();
        

        public ParalaxManager(string name) : base(name)
        {
        }

        public ParalaxManager(string name, Dictionary<string, ParalaxLayer> paralaxLayers) : base(name)
        {
            // Stores the caller's dictionary itself, so later changes the caller makes to it
            // affect this manager.
            Layers = paralaxLayers;
        }

        public override void LoadContent(ContentManager contentManager)
        {
            foreach(var layer in Layers.Values)
            {
                layer.LoadContent(contentManager);
            }
            base.LoadContent(contentManager);
        }

        public override void Update(GameTime gameTime)
        {
            // base.Update is not called, so Children and their actions are not updated here.
            foreach (var layer in Layers.Values)
            {
                layer.Update(gameTime);
            }
        }

        public override void Draw()
        {
            foreach (var layer in Layers.Values)
            {
                // A SpriteBatch must already be begun when Draw runs, because each layer starts by
                // ending it.
                Director.SpriteBatch.End();
                Director.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, null, null, null, Director.Camera.GetViewMatrix(layer.Paralax));
                layer.Draw();
                Director.SpriteBatch.End();
                // Leaves the batch begun with the camera TransformMatrix for whatever draws next.
                Director.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, null, null, null, Director.Camera.TransformMatrix);
            }
        }
    }

}
