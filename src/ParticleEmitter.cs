using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

namespace Combat_tanks
{
    /// <summary>
    /// Spreads particles evenly along the path the emitter moved during each update, at a fixed
    /// rate that does not depend on frame rate.
    /// </summary>
    public class ParticleEmitter
    {
        ParticleSystem particleSystem;

        float timeBetweenParticles;

        Vector3 previousPosition;
        /// <summary>
        /// Unspent time below one particle interval, carried into the next update so the rate stays
        /// exact across frames.
        /// </summary>
        float timeLeftOver;

        public ParticleEmitter(ParticleSystem particleSystem,
                               float particlesPerSecond,
                               Vector3 initialPosition)
        {
            this.particleSystem = particleSystem;
            // particlesPerSecond must be positive. Zero gives an infinite interval, so nothing is
            // emitted.
            timeBetweenParticles = 1.0f / particlesPerSecond;
            previousPosition = initialPosition;

        }

        
        /// <param name="gameTime">Timing values passed by the XNA framework.</param>
        /// <param name="newPosition">Current position of the emitter.</param>
        public void Update(GameTime gameTime, Vector3 newPosition)
        {
            if (gameTime == null)
                throw new ArgumentNullException("gameTime");

            // Work out how much time has passed since the previous update.
            float elapsedTime = (float)gameTime.ElapsedGameTime.TotalSeconds;

            // A zero-length frame is skipped so the velocity is never divided by zero.
            if (elapsedTime > 0)
            {
                // Work out the velocity of the emitter.
                Vector3 velocity = (newPosition - previousPosition) / elapsedTime;

                // Simulate the trail backwards, emitting particles at the right times.
                float timeToSpend = timeLeftOver + elapsedTime;

                // Example: interval 0.1, leftover 0.03 and elapsed 0.25 give 0.28 to spend.
                // Particles land at 0.07 and 0.17, and 0.08 is carried over.
                for (float currentTime = -timeLeftOver;
                    timeToSpend > timeBetweenParticles;
                    timeToSpend -= timeBetweenParticles)
                {
                    currentTime += timeBetweenParticles;

                    // The fraction of this frame at which the particle is placed, e.g. 0.07 / 0.25
                    // = 0.28 of the way along.
                    float mu = currentTime / elapsedTime;

                    Vector3 position = Vector3.Lerp(previousPosition, newPosition, mu);
                    particleSystem.AddParticle(position, velocity);
                }

                timeLeftOver = timeToSpend;
            }

            // Store the current position, so we can work out
            // our velocity next time the Update method is called.
            previousPosition = newPosition;
        }

    }
}
