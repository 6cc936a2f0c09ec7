namespace ValviLor.Model;

/// <summary>
/// Una página de la ayuda: su título y su texto.
/// </summary>
public record Slide(string Titulo, string Texto);
