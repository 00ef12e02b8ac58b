@echo off
rem Removes the automation extensions; the installer fills in the setup's product code.
msiexec /x $ProductCode$
