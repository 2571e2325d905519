// Stand-in for the Unity engine (not Unity itself): 2D bodies, circle triggers and sprites.
namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        internal override void Tick(float deltaTime)
        {
            // There is no gravity here, unlike Unity's default.
            transform.position += velocity * deltaTime;
        }
    }

    // A circle; the engine sends OnTriggerEnter2D / OnTriggerExit2D when two start or stop overlapping.
    public class Collider2D : Component
    {
        public float radius = 0.5f;
    }

    public class SpriteRenderer : Component
    {
    }
}
