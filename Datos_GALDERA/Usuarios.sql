CREATE TABLE Usuarios
(
    NroGrupo INT,
    NroUsuario INT,
    NumeroDocumento INT,
    TipoDocumento VARCHAR(10),
    NroPasaporte VARCHAR(20),
    Apellido VARCHAR(50),
    Nombres VARCHAR(50),
    Domicilio VARCHAR(100),
    CP VARCHAR(10),
    Telefonos VARCHAR(50),
    Tel_Movil_Pref_Pais VARCHAR(5),
    Tel_Movil_Pref_Inter VARCHAR(5),
    Tel_Movil VARCHAR(20),
    Email VARCHAR(100),
    PasapVigenciaH DATETIME,
    FechaNacimiento DATETIME,
    Estado CHAR(1)
);
