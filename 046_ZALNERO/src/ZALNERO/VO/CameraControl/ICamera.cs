using ZALNERO.VO.Data;
using System;
using ZALNERO.VO.NorberelButtonInterface;

namespace ZALNERO.VO.CameraControl
{
    /// <summary>
    /// Interfaz que deben implementar todas las cámaras que usemos
    /// </summary>
    public interface ICamera
    {
        /// <summary>
        /// Capturar la imagen seleccionada
        /// </summary>
        void CaptureImage();

        /// <summary>
        /// Visualizar la imagen seleccionada
        /// </summary>
        /// <param name="data"></param>
        void ShowImage(ImageData data);

        /// <summary>
        /// Reproducir el vídeo seleccionado
        /// </summary>
        /// <param name="data"></param>
        void PlayVideo(VideoData data);

        /// <summary>
        /// Método que establece el path donde se salvará el vídeo 
        /// </summary>
        /// <param name="pathVideo"></param>
        void SetVideoPath(String pathVideo);

        /// <summary>
        /// Propiedad que indica si la cámra está conectada o no
        /// </summary>
        bool Connected { get; set; }
        
        /// <summary>
        /// Propiedad que indica si la cámara está capturando
        /// </summary>
        bool CaptureVideo { get; set; }

        /// <summary>
        /// Configuración del dispositivo que vamos a pasar a la aplicación.
        /// </summary>
        CameraSettings Settings { get; set; }

        #region Register events
        /// <summary>
        /// Evento que se lanzará cuando se capture una imágen
        /// </summary>
        event ImageCapturedDelegate ImageCaptured;

        /// <summary>
        /// Evento que se lanzará cuando se capture un vídeo
        /// </summary>
        event VideoCapturedDelegate VideoCaptured;

        /// <summary>
        /// Evento que se lanzará cuando se pulse un botón
        /// </summary>
        event ButtonPressedDelegate ButtonPressed;

        /// <summary>
        /// Evento que se lanzará cuando se haya pulsado el botón y se esté realizando 
        /// una acción asociada a dicho botón. Para resetearlo.
        /// </summary>
        event ButtonClickedDelegate ButtonClicked;
        #endregion
    }

} // ZALNERO.VO.CameraControl
