// Stand-in for libZPlay, the native Windows audio library that MusicFlacs and MusicSaver play
// through; it is neither served by a registry here nor runs on Linux. Written from the callers.
// What it does for real: reads a file's stream properties and tags (through TagLibSharp), and keeps
// the position clock of a player (play, pause, resume, stop, seek, loop, tempo, rate, reverse) and
// the volumes that are set. What it does not do: no sound is decoded or sent to a device; the
// effects (echo, stereo cut, equalizer, pitch) are only kept, the VU meter reads 0 and the FFT
// graph draws nothing.
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;

namespace libZPlay
{
    public enum TStreamFormat { sfAutodetect }

    public enum TTimeFormat { tfSecond }

    public enum TSeekMethod { smFromBeginning, smFromCurrentForward, smFromCurrentBackward }

    public struct TStreamTime
    {
        public uint sec;
        public uint ms;
    }

    public struct TStreamInfo
    {
        public TStreamTime Length;
        public string Description;
        public int SamplingRate;
        public int Bitrate;
        public int ChannelNumber;
    }

    public struct TID3Picture
    {
        public bool PicturePresent;
        public Bitmap Bitmap;
    }

    public struct TID3InfoEx
    {
        public string Title;
        public string Artist;
        public string Album;
        public string Year;
        public string Track;
        public TID3Picture Picture;
    }

    public struct TStreamStatus
    {
        public bool fSlideVolume;
    }

    public struct TEchoEffect
    {
        public int nLeftDelay;
        public int nLeftSrcVolume;
        public int nLeftEchoVolume;
        public int nRightDelay;
        public int nRightSrcVolume;
        public int nRightEchoVolume;
    }

    public class ZPlay
    {
        private string fileName;
        private TStreamInfo info;
        private double position;
        private bool playing;
        private readonly Stopwatch clock = new Stopwatch();
        private int tempo = 100;
        private int rate = 100;
        private bool reverse;
        private double loopStart;
        private double loopEnd;
        private uint loopsLeft;
        private bool continueAfterLoop;
        private int masterLeft = 100, masterRight = 100, playerLeft = 100, playerRight = 100;
        private TEchoEffect[] echoEffect;
        private bool echo, equalizer, leftCut, rightCut, cutBoth;
        private int pitch = 100, preampGain;
        private readonly int[] bandGain = new int[10];

        public bool OpenFile(string fileName, TStreamFormat format)
        {
            StopPlayback();
            this.fileName = null;
            info = new TStreamInfo();
            try
            {
                using (TagLib.File file = TagLib.File.Create(fileName))
                {
                    ulong ms = (ulong)file.Properties.Duration.TotalMilliseconds;
                    info.Length.ms = (uint)ms;
                    info.Length.sec = (uint)(ms / 1000);
                    info.Description = file.Properties.Description;
                    info.SamplingRate = file.Properties.AudioSampleRate;
                    info.Bitrate = file.Properties.AudioBitrate;
                    info.ChannelNumber = file.Properties.AudioChannels;
                }
            }
            catch (Exception)
            {
                return false;
            }
            this.fileName = fileName;
            return true;
        }

        public bool Close()
        {
            StopPlayback();
            fileName = null;
            info = new TStreamInfo();
            return true;
        }

        public bool GetStreamInfo(ref TStreamInfo info)
        {
            info = this.info;
            return fileName != null;
        }

        public bool LoadID3Ex(ref TID3InfoEx info, bool decodePicture)
        {
            info = new TID3InfoEx();
            if (fileName == null)
                return false;
            try
            {
                using (TagLib.File file = TagLib.File.Create(fileName))
                {
                    TagLib.Tag tag = file.Tag;
                    info.Title = tag.Title;
                    info.Artist = tag.FirstPerformer;
                    info.Album = tag.Album;
                    info.Year = tag.Year == 0 ? "" : tag.Year.ToString();
                    info.Track = tag.Track == 0 ? "" : tag.Track.ToString();
                    if (decodePicture && tag.Pictures.Length > 0)
                    {
                        info.Picture.Bitmap = new Bitmap(new MemoryStream(tag.Pictures[0].Data.Data));
                        info.Picture.PicturePresent = true;
                    }
                    return !tag.IsEmpty;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        // Moves the position on by the time that has passed while playing, scaled by tempo and
        // rate, backward in reverse mode, through the loop, and stops at either end of the stream.
        private void advance()
        {
            if (!playing)
                return;
            double passed = clock.Elapsed.TotalMilliseconds * tempo / 100.0 * rate / 100.0;
            clock.Restart();
            position += reverse ? -passed : passed;
            while (loopsLeft > 0 && position >= loopEnd)
            {
                loopsLeft--;
                if (loopsLeft > 0)
                    position = loopStart + (position - loopEnd);
                else if (!continueAfterLoop)
                {
                    position = loopEnd;
                    halt();
                }
            }
            if (position >= info.Length.ms)
            {
                position = info.Length.ms;
                halt();
            }
            if (position < 0)
            {
                position = 0;
                halt();
            }
        }

        private void halt()
        {
            playing = false;
            clock.Reset();
        }

        public bool StartPlayback()
        {
            if (fileName == null)
                return false;
            advance();
            playing = true;
            clock.Restart();
            return true;
        }

        public bool PausePlayback()
        {
            advance();
            halt();
            return true;
        }

        public bool ResumePlayback()
        {
            return StartPlayback();
        }

        public bool StopPlayback()
        {
            halt();
            position = 0;
            loopsLeft = 0;
            return true;
        }

        public bool Seek(TTimeFormat format, ref TStreamTime time, TSeekMethod method)
        {
            advance();
            double ms = time.sec * 1000.0;
            if (method == TSeekMethod.smFromCurrentForward)
                ms = position + ms;
            if (method == TSeekMethod.smFromCurrentBackward)
                ms = position - ms;
            position = Math.Max(0, Math.Min(ms, info.Length.ms));
            return true;
        }

        public bool GetPosition(ref TStreamTime time)
        {
            advance();
            time.ms = (uint)position;
            time.sec = time.ms / 1000;
            return true;
        }

        public bool PlayLoop(TTimeFormat startFormat, ref TStreamTime start, TTimeFormat endFormat, ref TStreamTime end, uint numOfCycles, bool continuePlayback)
        {
            if (fileName == null || end.sec <= start.sec)
                return false;
            loopStart = start.sec * 1000.0;
            loopEnd = Math.Min(end.sec * 1000.0, info.Length.ms);
            loopsLeft = numOfCycles;
            continueAfterLoop = continuePlayback;
            position = loopStart;
            playing = true;
            clock.Restart();
            return true;
        }

        public bool ReverseMode(bool enable)
        {
            advance();
            reverse = enable;
            return true;
        }

        public bool SetTempo(int tempo)
        {
            advance();
            this.tempo = tempo;
            return true;
        }

        public bool SetRate(int rate)
        {
            advance();
            this.rate = rate;
            return true;
        }

        public bool SetPitch(int pitch)
        {
            this.pitch = pitch;
            return true;
        }

        public bool GetMasterVolume(ref int left, ref int right)
        {
            left = masterLeft;
            right = masterRight;
            return true;
        }

        public bool SetMasterVolume(int left, int right)
        {
            masterLeft = left;
            masterRight = right;
            return true;
        }

        public bool GetPlayerVolume(ref int left, ref int right)
        {
            left = playerLeft;
            right = playerRight;
            return true;
        }

        public bool SetPlayerVolume(int left, int right)
        {
            playerLeft = left;
            playerRight = right;
            return true;
        }

        /// <summary>
        /// The stub keeps the array and ignores number, whereas libZPlay reads number as how many
        /// effects of the array to use.
        /// </summary>
        public bool SetEchoParam(ref TEchoEffect[] effect, int number)
        {
            echoEffect = effect;
            return true;
        }

        public bool EnableEcho(bool enable)
        {
            echo = enable;
            return true;
        }

        public bool StereoCut(bool enable, bool outputCenter, bool bothChannels)
        {
            leftCut = enable;
            rightCut = outputCenter;
            cutBoth = bothChannels;
            return true;
        }

        public bool EnableEqualizer(bool enable)
        {
            equalizer = enable;
            return true;
        }

        public bool SetEqualizerPreampGain(int gain)
        {
            preampGain = gain;
            return true;
        }

        public bool SetEqualizerBandGain(int band, int gain)
        {
            bandGain[band] = gain;
            return true;
        }

        // No sound reaches a device here, so the meters read 0.
        public bool GetVUData(ref int leftChannel, ref int rightChannel)
        {
            leftChannel = 0;
            rightChannel = 0;
            return true;
        }

        // The volume never slides, since no fade is played.
        public bool GetStatus(ref TStreamStatus status)
        {
            status = new TStreamStatus();
            return true;
        }

        // No spectrum is computed, so nothing is drawn.
        public bool DrawFFTGraphOnHDC(IntPtr hdc, int x, int y, int width, int height)
        {
            return true;
        }
    }
}
