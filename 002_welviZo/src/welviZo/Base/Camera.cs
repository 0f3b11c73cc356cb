using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using welviZo.Graphics;

namespace welviZo.Base
{
	/// <summary>
	/// Produces a tranformation matrix for moving elements so it appears that the camra is looking at them.
	/// </summary>
	public class Camera
	{
		#region Public Members

		/// <summary>
		/// Position of the camra.
		/// </summary>
		public Vector2 Position
		{
			get { return _position; }
			set
			{
				_position = value;

				// Clamping applies only at zoom 1 with no rotation, since the bounds assume the
				// view covers exactly the viewport.
				if (Limits.HasValue && (this.Zoom == 1 && this.Rotation == 0))
				{
					// For example, limits at X 0 with width 2000 and an 800 viewport keep X within
					// 0..1200.
					_position.X = MathHelper.Clamp(_position.X, Limits.Value.X, Limits.Value.X + Limits.Value.Width - Viewport.Width);
					_position.Y = MathHelper.Clamp(_position.Y, Limits.Value.Y, Limits.Value.Y + Limits.Value.Height - Viewport.Height);
				}

			}
		}

		/// <summary>
		/// The origin of the camara relative to its position.
		/// </summary>
		public Vector2 Origin { get; set; }

		/// <summary>
		/// How fast the camera should fall to the object in the Z
		/// </summary>
		public float FallowSpeed { get; set; }


		/// <summary>
		/// The scaling factor. 1 means no zoom.
		/// </summary>
		public float Zoom { get; set; }

		/// <summary>
		/// The camera rotation in radians.
		/// </summary>
		public float Rotation { get; set; }

		/// <summary>
		/// The camera limits.
		/// </summary>
		public Rectangle? Limits
		{
			get { return _limits; }
			set
			{
				// Limits smaller than the viewport are widened to it so the clamp range never
				// inverts.
				if (value.HasValue)
				{
					//if the limit is smaller that the viewport, just resize it.
					_limits = new Rectangle
					{
						X = value.Value.X,
						Y = value.Value.Y,
						Width = Math.Max(Viewport.Width, value.Value.Width),
						Height = Math.Max(Viewport.Height, value.Value.Height)
					};
					// Validate the Position so it recalculate it to stay within boundry
					Position = Position;
				}
				else
				{
					_limits = null;
				}
			}
		}

		/// <summary>
		/// Viewport to view game
		/// </summary>
		public Viewport Viewport { get; private set; }


		/// <summary>
		/// Gets the translation matrix based on the values of other camera's properties.
		/// </summary>
		public Matrix TransformMatrix
		{
			get
			{
				// XNA uses row vectors, so points are translated by -Position first and then
				// scaled.
				return
					Scale *
						//translate the object accordly to view 
						Matrix.CreateTranslation(new Microsoft.Xna.Framework.Vector3(-Position.X, -Position.Y, 0));
			}
		}

		/// <summary>
		/// Matrix for simulate the deph translation.
		/// </summary>
		public Matrix SimProjection { get; set; }

		/// <summary>
		/// View port for refer to object well located
		/// </summary>
		public Viewport VirtualViewport
		{
			get { return new Viewport(0, 0, VirtualWidth, VirtualHeight); }
		}

		/// <summary>
		/// Active width of game
		/// </summary>
		public int VirtualWidth
		{
			get;
			set;
		}

		/// <summary>
		/// Active height of game
		/// </summary>
		public int VirtualHeight
		{
			get;
			set;
		}

		/// <summary>
		/// Sets or Gets the mark that indicates if the current matrix should be updated when invoking Scale property
		/// </summary>
		public bool UpdateMatrix
		{
			get;
			set;
		}

		/// <summary>
		/// Gets the mathix that wrap VirtualViewport
		/// </summary>
		public Matrix Scale
		{
			// Cached matrix that is rebuilt only while UpdateMatrix is set. Set it after
			// VirtualWidth or the device size changes.
			get
			{
				if (UpdateMatrix)
				{
					// VirtualWidth must be nonzero, or the scale becomes infinite.
					CreateScaleMatrix();
					UpdateMatrix = false;
				}

				return scaleMatrix;
			}
		}

		/// <summary>
		/// Gets the view matrix based on the parallax factor.
		/// </summary>
		/// <param name="parallax">The parallax factor.</param>
		/// <returns></returns>
		public Matrix GetViewMatrix(Vector2 parallax)
		{
			// Offsets by position times parallax, then rotates and zooms about Origin. Parallax 0
			// pins a layer and 1 moves it fully with the camera.
			return Matrix.CreateTranslation(new Vector3(-Position * parallax, 0.0f)) *
				Matrix.CreateTranslation(new Vector3(-Origin, 0.0f)) *
				Matrix.CreateRotationZ(Rotation) *
				Matrix.CreateScale(Zoom, Zoom, 1) *
				Matrix.CreateTranslation(new Vector3(Origin, 0.0f));
		}
		#endregion

		#region Constructors

		/// <summary>
		/// Creates a new camera.
		/// </summary>
		public Camera(Viewport viewport)
		{
			this.Viewport = viewport;
			// Origin defaults to the viewport center, so rotation and zoom pivot there.
			Origin = new Vector2(Viewport.Width / 2f, Viewport.Height / 2f);
			Zoom = 1.0f;
		}

		/// <summary>
		/// Follow the specified world object.
		/// </summary>
		/// <param name="position">The world position to follow.</param>
		/// <param name="offset">The offset from the viewport center.</param>
		public void LookAt(Vector2 position, Vector2 offset)
		{
			// Top-left position that would put the target at the center plus offset. For example,
			// (500,300) in an 800x480 viewport gives (100,60).
			fallowObject = position - new Vector2(Viewport.Width / 2f + offset.X, Viewport.Height / 2f + offset.Y);

		}

		/// <summary>
		/// Move the camera in the specified world coordinates and and correct it with the camera rotation if it's desired.
		/// </summary>
		/// <param name="displacement">The displacement in world coordinates to move the camera.</param>
		/// <param name="respectRotation">if set to <c>true</c> it will take in count the rotation of the camera to make the transformation.</param>
		public void Move(Vector2 displacement, bool respectRotation)
		{
			if (respectRotation)
			{
				// Rotating by -Rotation turns a screen-relative displacement into world axes.
				displacement = Vector2.Transform(displacement,
					Matrix.CreateRotationZ(-Rotation));
			}

			// Goes through the Position setter so the limits apply.
			Position += displacement;
		}

		/// <summary>
		/// Invoql shake effect for the camera
		/// </summary>
		public void ShackeCamera(float shakeTime)
		{
			this._shake = true;
			_elapsed = 0;
			_shakeTime = shakeTime;
			// Keeps the position at shake start.
			_positionBeforeShake = Position;
		}

		/// <summary>
		/// Method for update the information in it
		/// </summary>
		/// <param name="gameTime">GameTime of application</param>
		public void Update(GameTime gameTime)
		{
			if (_shake)
			{
				// Shake timer in seconds, from frame time.
				_elapsed += (float)gameTime.ElapsedGameTime.TotalSeconds;

				if (_elapsed > _shakeTime)
				{
					_shake = false;
					// Back to the position the shake started from.
					Position = _positionBeforeShake;
				}
			}
		}

		/// <summary>
		/// Convert the world coordinates to screen coordinates.
		/// </summary>
		/// <param name="worldPosition">The world position.</param>
		/// <param name="parallax">The parallax to be aplied.</param>
		/// <returns></returns>
		public Vector2 WorldToScreen(Vector2 worldPosition, Vector2 parallax)
		{
			return Vector2.Transform(worldPosition, GetViewMatrix(parallax));
		}

		/// <summary>
		/// Convert the screen coordinates to world coordinates.
		/// </summary>
		/// <param name="screenPosition">The screen position.</param>
		/// <param name="parallax">The parallax to be aplied.</param>
		/// <returns></returns>
		public Vector2 ScreenToWorld(Vector2 screenPosition, Vector2 parallax)
		{
			// Inverse of the view matrix. A zoom of 0 makes it singular.
			return Vector2.Transform(screenPosition, Matrix.Invert(GetViewMatrix(parallax)));
		}
		#endregion

		#region protected Members

		/// <summary>
		/// Creates auxiliar matrix to set up the virtual viewport for the objects in the game.
		/// Contain information to make easy the process to see and render well in the screen the objects in the game.
		/// </summary>
		protected void CreateScaleMatrix()
		{
			//new matrix scale
			scaleMatrix = Matrix.CreateScale(
			  (float)Director.GraphicsDevice.Viewport.Width / VirtualWidth,
			  (float)Director.GraphicsDevice.Viewport.Width / VirtualWidth,
			  1);
		}
		#endregion

		#region private Members

		Matrix scaleMatrix = Matrix.Identity;
		private Rectangle? _limits;
		private Vector2 fallowObject;
		private Vector2 _position;
		private float _elapsed;
		private bool _shake;
		/// <summary>
		/// The shake lasts one second by default until ShackeCamera sets it.
		/// </summary>
		private float _shakeTime = 1;
		private Vector2 _positionBeforeShake;
		#endregion
	}
}
