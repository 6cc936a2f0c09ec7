/*
 * Drives one shared MediaElement through a numbered list of audio resources: SetPlayer stores the
 * player, and the previous and next methods stop playback, shift the step counter App.Help.paso
 * and pass it to PlayAudioFile, which loads the matching entry of Help.ListaAudios.
 */
using CommunityToolkit.Maui.Core.Primitives;
using CommunityToolkit.Maui.Views;
using ValviLor.Helpers;

namespace ValviLor.Services.AudioServices
{
    public class AudioService
    {
        
        public static MediaElement mediaElement { get; private set; }
        /// <summary>
        /// Only the first player is kept; later calls leave the stored element unchanged.
        /// </summary>
        public void SetPlayer(MediaElement player)
        {
            if (mediaElement == null)
            {
                mediaElement = player;
            }
        }

        public static async Task PreviousAudioFile(AudioHelper Help)
        {
            // Step 0 means no track, so stepping back from it does nothing.
            if (App.Help.paso == 0)
            {
                return;
            }

            if (mediaElement != null)
            {
                await Task.Delay(50);

                await StopAudioFile();

                App.Help.paso -= 1;
                
                await PlayAudioFile(App.Help.paso, Help);
                
            }

        }
        public static async Task NextAudioFile(AudioHelper Help)
        {
            if (mediaElement != null)
            {
                await Task.Delay(50);

                await StopAudioFile();

                // With no player set the counter is not advanced, and the PlayAudioFile call below
                // returns without effect.
                App.Help.paso++;
            }
            await PlayAudioFile(App.Help.paso, Help);
        }

        public static async Task PlayAudioFile(int Paso,AudioHelper Help)
        {
            try {
                // A call made while already playing is ignored, which is why callers stop playback
                // first.
                if (mediaElement != null && mediaElement.CurrentState != MediaElementState.Playing)
                {
                    await Task.Delay(50);

                    await StopAudioFile();

                    if (Paso == 0)
                        return;

                    // Steps are 1-based: step 3 plays ListaAudios[2]. An index past the list
                    // throws and is caught below.
                    string Filename = Help.ListaAudios[Paso - 1];
                    mediaElement.Source = MediaSource.FromResource(Filename);

                    mediaElement.Play();
                }
            } catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        public static async Task StopAudioFile()
        {
            if (mediaElement != null && mediaElement.CurrentState != MediaElementState.Stopped)
            {
                await Task.Delay(50);

                mediaElement.Stop();
            }
        }

        public static async Task PauseAudioFile()
        {
            if (mediaElement != null && mediaElement.CurrentState == MediaElementState.Playing)
            {
                await Task.Delay(50);

                mediaElement.Pause();
            }
        }

        
    }
}
